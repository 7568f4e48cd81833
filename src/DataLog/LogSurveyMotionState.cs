/*
 * Carries the survey motion state as logging info of kind SurveyMotionState; the constructor sets
 * it and the private setter keeps it fixed afterwards.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSurveyMotionState : ILogSurveyMotionState
    {
        public LogSurveyMotionState(SurveyMotionState surveyMotionState)
        {
            SurveyMotionState = surveyMotionState;
        }

        public SurveyMotionState SurveyMotionState { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.SurveyMotionState;
    }
}
