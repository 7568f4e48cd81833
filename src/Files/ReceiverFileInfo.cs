using System;
using Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Files
{
  /// <summary>
  ///   Contains information about a single file on the receiver.
  /// </summary>
  public class ReceiverFileInfo : IReceiverFileInfo
  {
    /// <summary>
    /// Size is a uint, so a single file entry cannot describe more than 4294967295 bytes.
    /// </summary>
    private string fileName;
    private DateTime created;
    private uint size;

    /// <summary>
    ///   Constructor with creation time of file as int64, which represents seconds since 1970.
    /// </summary>
    /// <param name="filename">the file's name</param>
    /// <param name="created">the file's creation time encoded as seconds since 1970</param>
    /// <param name="size">the file's size - unit: bytes</param>
    public ReceiverFileInfo(string filename, long created, uint size)
    {
      FileName = filename;
      // The epoch is built with DateTimeKind.Unspecified, so Created carries no UTC or local
      // marking; for example 86400 gives 1970-01-02 00:00. Negative values reach before 1970, and
      // values past DateTime.MaxValue make AddSeconds throw ArgumentOutOfRangeException.
      var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0);
      // AddSeconds takes a double, so very large long values can lose precision before the range
      // check.
      Created = unixEpoch.AddSeconds(created);
      Size = size;
    }

    /// <summary>
    ///   Constructor with creation time of file as DateTime.
    /// </summary>
    /// <param name="filename">the file's name</param>
    /// <param name="created">the file's creation time encoded as DateTime</param>
    /// <param name="size">the file's size - unit: bytes</param>
    public ReceiverFileInfo(string filename, DateTime created, uint size)
    {
      // This overload keeps the DateTime exactly as passed, including its Kind, unlike the seconds
      // overload which always yields Unspecified.
      FileName = filename;
      Created = created;
      Size = size;
    }

    /// <summary>
    ///   Gets or sets the name.
    /// </summary>
    /// <value>The name.</value>
    public string FileName
    {
      get => fileName;
      set => fileName = value;
    }

    /// <summary>
    ///   Time, when the file got created on the receiver.
    /// </summary>
    /// <value>time of creation</value>
    public DateTime Created
    {
      get => created;
      set => created = value;
    }

    /// <summary>
    ///   Size of the file in bytes.
    /// </summary>
    /// <value>Size of the file.</value>
    public uint Size
    {
      get => size;
      set => size = value;
    }
  }
}
