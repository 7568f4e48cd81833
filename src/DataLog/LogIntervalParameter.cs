using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogInterval"/> request
    /// </summary>
    public class LogIntervalParameter : ILogIntervalParameter
    {
        /// <summary>
        /// Defaults to 0 and is stored without a range check.
        /// </summary>
        private double _interval;

        public LogParameterType LogParameterType => LogParameterType.LogInterval;
        /// <summary>
        /// get/set Specifies the log epoch interval in seconds.
        /// </summary>
        public virtual double Interval
        {
            get => _interval;
            set => _interval = value;
        }
    }
}
