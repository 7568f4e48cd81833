using Brimeto.Ssi.Interfaces.Gnss.Antenna;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  ///   Configuration of the antenna height measurement.
  /// </summary>
  public class LogAntennaHeight : ILogAntennaHeight, ILogInfo
  {
    /// <summary>
    /// Stored as given at construction; no copy or validation is made here.
    /// </summary>
    private AntennaHeightConfiguration heightConfiguration;

    /// <summary>
    ///   Constructor with an instance of an antenna height configuration.
    /// </summary>
    /// <param name="heightConfiguration">the height config</param>
    public LogAntennaHeight(AntennaHeightConfiguration heightConfiguration)
    {
      HeightConfiguration = heightConfiguration;
    }

    /// <summary>
    ///   The height configuration.
    /// </summary>
    /// <value>The height configuration.</value>
    public virtual AntennaHeightConfiguration HeightConfiguration
    {
      get => heightConfiguration;
      // Private setter: only the constructor assigns the value, though the virtual getter can be
      // overridden.
      private set => heightConfiguration = value;
    }

    /// <summary>
    ///   Gets the type of the logging information.
    /// </summary>
    /// <value>The type of the logging information.</value>
    public LoggingInfoType LoggingInfoType => LoggingInfoType.AntennaHeight;
  }
}
