using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogPostProcessingAssessment"/> request
    /// </summary>
    public class LogPostProcessingAssessmentParameter : ILogPostProcessingAssessmentParameter
    {
        /// <summary>
        /// Defaults to null until set; BaseInfo is the only setting this parameter carries.
        /// </summary>
        private PostProcessingBaseInfo _baseInfo;

        /// <summary>
        /// The type name here is LogPPA, while the class uses the full PostProcessingAssessment
        /// name.
        /// </summary>
        public LogParameterType LogParameterType => LogParameterType.LogPPA;       

        /// <summary>
        /// Enable/Disable Post Processing Assessment
        /// </summary>
        public virtual PostProcessingBaseInfo BaseInfo
        {
            get => _baseInfo;
            set => _baseInfo = value;
        }       
    }
}
