using Brimeto.Ssi.Interfaces.Gnss.Antenna;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  ///   Configuration of the antenna height measurement.
  /// </summary>
  public class LogAntennaHeightParameter : ILogAntennaHeightParameter
  {
    /// <summary>
    /// Unlike LogAntennaHeight, this parameter form is built empty and filled through the public
    /// setter, so it stays null until set.
    /// </summary>
    private AntennaHeightConfiguration heightConfiguration;

    /// <summary>
    ///   Gets the log type of the logParameter
    /// </summary>
    public LogParameterType LogParameterType => LogParameterType.LogAntennaHeight;

    /// <summary>
    ///   The height configuration.
    /// </summary>
    /// <value>The height configuration.</value>
    public virtual AntennaHeightConfiguration HeightConfiguration
    {
      get => heightConfiguration;
      set => heightConfiguration = value;
    }
  }
}
