/*
 * Carries a point name as logging info of kind PointName; the setter is private, though subclasses
 * may override the getter.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogPointName : ILogPointName
    {
        public LogPointName(string name)
        {
            Name = name;
        }

        public virtual string Name { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.PointName;
    }
}
