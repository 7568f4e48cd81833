using System;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogStartTime"/> request
    /// </summary>
    public class LogStartTimeParameter : ILogStartTimeParameter
    {
        /// <summary>
        /// Defaults to DateTime.MinValue; the documented UTC meaning is not enforced on the
        /// DateTimeKind.
        /// </summary>
        private DateTime _StartTime;
        public LogParameterType LogParameterType => LogParameterType.LogStartTime;
        /// <summary>
        /// get/set The date and time you want the GNSS receiver to start logging observation data to a file, in UTC time
        /// </summary>
        public virtual DateTime StartTime
        {
            get => _StartTime;
            set => _StartTime = value;
        }
    }
}
