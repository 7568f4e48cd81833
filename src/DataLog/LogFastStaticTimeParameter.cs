using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogFastStaticTime"/> request
    /// </summary>
    public class LogFastStaticTimeParameter : ILogFastStaticTimeParameter
    {
        /// <summary>
        /// Each time is unsigned and defaults to 0; the 999-second upper limit is not checked in
        /// this class.
        /// </summary>
        private uint _time4SV;
        private uint _time5SV;
        private uint _time6SV;

        /// <summary>
        /// Fixed per class and independent of which of the three times are set.
        /// </summary>
        public LogParameterType LogParameterType => LogParameterType.LogFastStaticTime;
        /// <summary>
        /// get/set This is the post-processing data collection time (up to 999 seconds) when 4 satellites are in view. When data collection is completed, the session automatically stops. 
        /// </summary>
        public virtual uint Time4SV
        {
            get => _time4SV;
            set => _time4SV = value;
        }

        /// <summary>
        /// get/set This is the post-processing data collection time (up to 999 seconds) when 5 satellites are in view. When data collection is completed, the session automatically stops. 
        /// </summary>
        public virtual uint Time5SV
        {
            get => _time5SV;
            set => _time5SV = value;
        }

        /// <summary>
        /// get/set This is the post-processing data collection time (up to 999 seconds) when 6 satellites are in view. When data collection is completed, the session automatically stops. 
        /// </summary>
        public virtual uint Time6SV
        {
            get => _time6SV;
            set => _time6SV = value;
        }
    }
}
