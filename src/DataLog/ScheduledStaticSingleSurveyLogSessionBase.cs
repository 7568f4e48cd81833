using System;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// Scheduled Static Single Survey Log Session Base
  /// Base implementation of the IScheduledStaticSingleSurveyLogSession interface.
  /// </summary>
  public abstract class ScheduledStaticSingleSurveyLogSessionBase : Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.StaticSingleSurveyLogSessionBase, Brimeto.Ssi.Interfaces.Gnss.DataLog.IScheduledStaticSingleSurveyLogSession, Brimeto.Ssi.Interfaces.Gnss.DataLog.IStaticSingleSurveyLogSession, Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession
  {
    /// <summary>
    /// Gets the type of this survey log session.
    /// </summary>
    public override Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType SurveyLogSessionType
    {
      get
      {
        // Overrides the static single value from the base class, so a derived scheduled session
        // reports the scheduled type unless it overrides this again.
        return Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType.ScheduledStaticSingleLogging;
      }
    }
  }
}
