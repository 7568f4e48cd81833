using Brimeto.Ssi.Interfaces.Gnss.Antenna;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  ///   Contains the antenna configuration of the receiver, i. e. the used antenna type and the antenna offset.
  /// </summary>
  public class LogAntenna : ILogAntenna, ILogInfo
  {
    /// <summary>
    /// Null is accepted as passed; the constructor does no check.
    /// </summary>
    private IAntenna antenna;

    /// <summary>
    ///   Construcor with an instance of an antenna type.
    /// </summary>
    /// <param name="antenna">The antenna.</param>
    public LogAntenna(IAntenna antenna)
    {
      Antenna = antenna;
    }

    /// <summary>
    ///   Gets the antenna.
    /// </summary>
    /// <value>The antenna.</value>
    public virtual IAntenna Antenna
    {
      get => antenna;
      // Private setter keeps the antenna fixed after construction, although derived classes may
      // override the getter.
      private set => antenna = value;
    }

    /// <summary>
    ///   Gets the type of the logging information.
    /// </summary>
    /// <value>The type of the logging information.</value>
    public LoggingInfoType LoggingInfoType => LoggingInfoType.Antenna;
  }
}
