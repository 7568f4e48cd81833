/*
 * Reports the logging activity state as logging info of kind LogState, with the value fixed by the
 * constructor.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogState : ILogState
    {
        public LogState(LogActivityState logActivityState)
        {
            LogActivityState = logActivityState;
        }

        public LogActivityState LogActivityState { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.LogState;
    }
}
