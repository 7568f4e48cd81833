namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// Log Time
  /// An log info element for the elapsed logging time.
  /// </summary>
  public class LogTime : Brimeto.Ssi.Interfaces.Gnss.DataLog.ILogTime
  {
    /// <summary>
    /// Whole seconds, unsigned, so a negative elapsed time cannot be stored; set once by the
    /// constructor.
    /// </summary>
    private uint _Time;
    /// <summary>
    /// Initializes a new instance of the <see cref="Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogTime"/> class.
    /// </summary>
    /// <param name="time">The current survey log time [s].</param>
    public LogTime(uint time)
    {
      this.Time = time;
    }
    /// <summary>
    /// Gets the logging time in seconds.
    /// </summary>
    public uint Time
    {
      get
      {
        return this._Time;
      }
      private set
      {
        this._Time = value;
      }
    }
    /// <summary>
    /// Gets the type of this logged information.
    /// </summary>
    public Brimeto.Ssi.Interfaces.Gnss.DataLog.LoggingInfoType LoggingInfoType
    {
      get
      {
        // Fixed tag marking this element as elapsed logging time.
        return Brimeto.Ssi.Interfaces.Gnss.DataLog.LoggingInfoType.LoggingTime;
      }
    }
  }
}
