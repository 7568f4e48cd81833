namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// Static Single Survey Log Session Base
  /// Base implementation of the IStaticSingleSurveyLogSession interface.
  /// </summary>
  public abstract class StaticSingleSurveyLogSessionBase : Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.SurveyLogSessionBase, Brimeto.Ssi.Interfaces.Gnss.DataLog.IStaticSingleSurveyLogSession, Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession
  {
    /// <summary>
    /// Gets the type of this survey log session.
    /// </summary>
    public override Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType SurveyLogSessionType
    {
      get
      {
        // Derived classes may override this again, as the scheduled session base does.
        return Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType.StaticSingleLogging;
      }
    }
  }
}
