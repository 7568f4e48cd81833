/*
 * Carries a session name as logging info of kind SessionName; only the constructor sets it, though
 * subclasses may override the getter.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSessionName : ILogSessionName
    {
        public LogSessionName(string name)
        {
            Name = name;
        }

        public virtual string Name { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.SessionName;
    }
}
