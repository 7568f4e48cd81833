using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  ///   Contains the free memory available.
  /// </summary>
  public class AvailableMemory : IAvailableMemory, ILogInfo
  {
    /// <summary>
    /// Free memory is a ulong, so values beyond 4 GB are representable, unlike
    /// ReceiverFileInfo.Size.
    /// </summary>
    private ulong bytes;

    /// <summary>
    ///   Constructor with Free Memory.
    /// </summary>
    /// <param name="bytes">Free Memory in Bytes</param>
    public AvailableMemory(ulong bytes)
    {
      Bytes = bytes;
    }

    /// <summary>
    ///   Size of Free Memory in Bytes
    /// </summary>
    /// <value>Free Memory in Bytes</value>
    public ulong Bytes
    {
      get => bytes;
      // Private setter: the value is fixed at construction and the object is read-only to callers.
      private set => bytes = value;
    }

    /// <summary>
    ///   Gets the type of the logging information.
    /// </summary>
    /// <value>The type of the logging information.</value>
    public LoggingInfoType LoggingInfoType => LoggingInfoType.AvailableMemory;
  }
}
