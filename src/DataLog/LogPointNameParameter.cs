using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogPointName"/> request
    /// </summary>
    public class LogPointNameParameter : ILogPointNameParameter
    {
        /// <summary>
        /// Defaults to null; any string, including an empty one, is stored as given.
        /// </summary>
        private string _name;

        public LogParameterType LogParameterType => LogParameterType.LogPointName;

        /// <summary>
        /// get/set Name of the occupied point as saved in the storage
        /// </summary>
        public virtual string Name
        {
            get => _name;
            set => _name = value;
        }
    }
}
