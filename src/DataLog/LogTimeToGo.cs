namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// Log Time To Go
  /// An log info element for the elapsed logging time.
  /// All logging schedules are configured in seconds.
  /// In case the receiver window doesn't match the schedule time anymore, the time is showed in minutes.
  /// Positive if waiting for the survey, 0 in case the survey is running.
  /// </summary>
  public class LogTimeToGo : Brimeto.Ssi.Interfaces.Gnss.DataLog.ILogTimeToGo
  {
    /// <summary>
    /// Signed, unlike LogTime, so the same field can carry seconds or minutes as the receiver
    /// reports them; the unit is not stored, so readers must not assume seconds.
    /// </summary>
    private int _Time;
    /// <summary>
    /// Initializes a new instance of the <see cref="Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogTimeToGo"/> class.
    /// </summary>
    /// <param name="time">The time to go [s or m].</param>
    public LogTimeToGo(int time)
    {
      this.Time = time;
    }
    /// <summary>
    /// Gets the log timer value in seconds or minutes.
    /// </summary>
    public int Time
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
        // Fixed tag marking this element as time to go.
        return Brimeto.Ssi.Interfaces.Gnss.DataLog.LoggingInfoType.LogTimeToGo;
      }
    }
  }
}
