/*
 * Carries the survey mode as logging info of kind SurveyMode, and the value set by the constructor
 * cannot change afterwards.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSurveyMode : ILogSurveyMode
    {
        public LogSurveyMode(SurveyMode surveyMode)
        {
            SurveyMode = surveyMode;
        }

        public SurveyMode SurveyMode { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.SurveyMode;
    }
}
