/*
 * Holds a logged epoch interval as logging info of kind EpochInterval, with the value fixed once
 * the constructor sets it.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogInterval : ILogInterval
    {
        public LogInterval(double interval)
        {
            Interval = interval;
        }

        public double Interval { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.EpochInterval;
    }
}
