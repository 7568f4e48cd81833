namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// Log Time Fast Static
  /// An log info element for the elapsed logging time for i-24 satellites ... i-6 satellites.
  /// Mandatory to provide the necessary time for accuracy calculation in fast-static surveys.
  /// </summary>
  public class LogTimeFastStatic : Brimeto.Ssi.Interfaces.Gnss.DataLog.ILogTimeFastStatic
  {
    /// <summary>
    /// The three counts are stored exactly as given; the constructor does not check that Time4SV is
    /// at least Time5SV, or Time5SV at least Time6SV.
    /// </summary>
    private uint _Time4SV;
    private uint _Time5SV;
    private uint _Time6SV;
    /// <summary>
    /// Initializes a new instance of the <see cref="Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogTimeFastStatic"/> class.
    /// </summary>
    /// <param name="time4SV">The time of which at least 4 satellites are visible [s].</param>
    /// <param name="time5SV">The time of which at least 5 satellites are visible [s].</param>
    /// <param name="time6SV">The time of which at least 6 satellites are visible [s].</param>
    public LogTimeFastStatic(uint time4SV, uint time5SV, uint time6SV)
    {
      // Assigned in argument order; swapping the arguments silently swaps the satellite counts,
      // because all three have the same type.
      this.Time4SV = time4SV;
      this.Time5SV = time5SV;
      this.Time6SV = time6SV;
    }
    /// <summary>
    /// Gets the continuously logged time in seconds with at least 4 satellites visible.
    /// </summary>
    public uint Time4SV
    {
      get
      {
        return this._Time4SV;
      }
      private set
      {
        this._Time4SV = value;
      }
    }
    /// <summary>
    /// Gets the continuously logged time in seconds with at least 5 satellites visible.
    /// </summary>
    public uint Time5SV
    {
      get
      {
        return this._Time5SV;
      }
      private set
      {
        this._Time5SV = value;
      }
    }
    /// <summary>
    /// Gets the continuously logged time in seconds with at least 6 satellites visible.
    /// </summary>
    public uint Time6SV
    {
      get
      {
        return this._Time6SV;
      }
      private set
      {
        this._Time6SV = value;
      }
    }
    /// <summary>
    /// Gets the type of this logged information.
    /// </summary>
    public Brimeto.Ssi.Interfaces.Gnss.DataLog.LoggingInfoType LoggingInfoType
    {
      get
      {
        // Fixed tag marking this element as fast-static time per satellite count.
        return Brimeto.Ssi.Interfaces.Gnss.DataLog.LoggingInfoType.LoggingTimeFastStatic;
      }
    }
  }
}
