/*
 * Holds the logging start time as logging info of kind LogStartTime, storing the DateTime as given
 * with its Kind unchanged.
 */
using System;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogStartTime : ILogStartTime
    {
        public LogStartTime(DateTime startTime)
        {
            StartTime = startTime;
        }

        public DateTime StartTime { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.LogStartTime;
    }
}
