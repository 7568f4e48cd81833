using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogDuration"/> request
    /// </summary>
    public class LogDurationParameter : ILogDurationParameter
    {
        /// <summary>
        /// Unsigned, so a negative duration cannot be stored; the 999-second limit is not checked
        /// here.
        /// </summary>
        private uint _duration;

        public LogParameterType LogParameterType => LogParameterType.LogDuration;

        /// <summary>
        /// get/set Specifies the duration in seconds of post-processing data to be collected (up to 999 seconds)
        /// </summary>
        public virtual uint Duration
        {
            get => _duration;
            set => _duration = value;
        }
    }
}
