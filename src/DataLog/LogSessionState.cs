/*
 * Reports a session state as logging info of kind SessionState, holding the value passed to the
 * constructor unchanged.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSessionState : ILogSessionState
    {
        public LogSessionState(SessionState sessionState)
        {
            SessionState = sessionState;
        }

        public SessionState SessionState { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.SessionState;
    }
}
