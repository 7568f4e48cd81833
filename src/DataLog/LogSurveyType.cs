namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// Log Survey Type
  /// An log info element describing the survey type.
  /// </summary>
  public class LogSurveyType : Brimeto.Ssi.Interfaces.Gnss.DataLog.ILogSurveyType
  {
    /// <summary>
    /// Set only by the constructor, so a LogSurveyType never changes its survey type after it is
    /// built and can be handed to several listeners.
    /// </summary>
    private Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyType _SurveyType;
    /// <summary>
    /// Initializes a new instance of the <see cref="Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogSurveyType"/> class.
    /// </summary>
    /// <param name="surveyType">The survey type.</param>
    public LogSurveyType(Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyType surveyType)
    {
      this.SurveyType = surveyType;
    }
    /// <summary>
    /// Gets the survey type.
    /// </summary>
    public Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyType SurveyType
    {
      get
      {
        return this._SurveyType;
      }
      private set
      {
        this._SurveyType = value;
      }
    }
    /// <summary>
    /// Gets the type of this logged information.
    /// </summary>
    public Brimeto.Ssi.Interfaces.Gnss.DataLog.LoggingInfoType LoggingInfoType
    {
      get
      {
        // Fixed tag that lets a consumer of a log info container tell this element apart from the
        // other elements without checking its type.
        return Brimeto.Ssi.Interfaces.Gnss.DataLog.LoggingInfoType.SurveyType;
      }
    }
  }
}
