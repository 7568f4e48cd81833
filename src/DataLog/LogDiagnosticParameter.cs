using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogDiagnostic"/> request
    /// </summary>
    public class LogDiagnosticParameter : ILogDiagnosticParameter
    {
        /// <summary>
        /// With the parameterless constructor, no field is assigned, so Diagnostics and Corrections
        /// start as false and PositionInterval starts at 0.
        /// </summary>
        private bool _diagnostics;
        private bool _corrections;
        private double _inverval;

        /// <summary>
        /// Parameter constructor for <see cref="RequestType.LogDiagnostic"/> request
        /// </summary>
        /// <param name="diagnostics">Enable or disable the logging of diagnostic information (satellites, supported codes, SNR and DOP.)</param>
        /// <param name="corrections">Enable or disable the logging of correction information</param>
        /// <param name="inverval">specifies the interval between successive changes of the position and diagnostic information in seconds.</param>
        public LogDiagnosticParameter(bool diagnostics, bool corrections, double inverval)
        {
            // Assignment goes through the virtual setters, so an overriding subclass sees these
            // values during construction, before its own constructor body runs.
            Diagnostics = diagnostics;
            Corrections = corrections;
            PositionInterval = inverval;
        }

        /// <summary>
        /// /// Parameter constructor with default values for <see cref="RequestType.LogDiagnostic"/> request
        /// </summary>
        public LogDiagnosticParameter()
        {            
        }

        /// <summary>
        /// Fixed per class; consumers identify the parameter kind from this value, not from the
        /// runtime type.
        /// </summary>
        public LogParameterType LogParameterType => LogParameterType.LogDiagnostic;

        /// <summary>
        /// get/set Enable or disable the logging of diagnostic information (satellites, supported codes, SNR and DOP.)
        /// </summary>
        public virtual bool Diagnostics
        {
            get => _diagnostics;
            set => _diagnostics = value;
        }

        /// <summary>
        /// get/set Enable or disable the logging of correction information
        /// </summary>
        public virtual bool Corrections
        {
            get => _corrections;
            set => _corrections = value;
        }

        /// <summary>
        /// get/set specifies the interval between successive changes of the position and diagnostic information in seconds.
        /// </summary>
        public virtual double PositionInterval
        {
            // The backing field keeps the constructor's spelling; the public name is
            // PositionInterval, in seconds.
            get => _inverval;
            set => _inverval = value;
        }
    }
}
