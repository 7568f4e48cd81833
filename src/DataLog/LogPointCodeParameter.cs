using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogPointCode"/> request
    /// </summary>
    public class LogPointCodeParameter : ILogPointCodeParameter
    {
        /// <summary>
        /// Fixed per class; Code itself defaults to null and is stored without validation.
        /// </summary>
        public LogParameterType LogParameterType => LogParameterType.LogPointCode;

        private string _code;

        /// <summary>
        /// get/set Point code of the occupied point.
        /// </summary>
        public virtual string Code
        {
            get => _code;
            set => _code = value;
        }
    }
}
