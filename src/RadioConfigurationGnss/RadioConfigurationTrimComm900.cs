using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for TrimComm900 radio.
    /// </summary>
    /// <seealso cref="IRadioConfigurationTrimComm900" />
    public class RadioConfigurationTrimComm900 : IRadioConfigurationTrimComm900
    {
        /// <summary>
        /// The caller's sequence is shared, not copied. Null makes IsSupported throw.
        /// </summary>
        private readonly IEnumerable<double> _supportedOutputPower;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTrimComm900"/> class.
        /// </summary>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        public RadioConfigurationTrimComm900(IEnumerable<double> supportedOutputPower, double outputPower)
        {
            _supportedOutputPower = supportedOutputPower;
            // Stored without checking it against the supported list, so an unsupported power can
            // be held.
            OutputPower = outputPower;
        }

        #region Implementation of IRadioConfigurationOutputPower

        /// <summary>
        /// Lists the supported output power modes.
        /// </summary>
        /// <returns>
        /// A list of supported output powers.
        /// </returns>
        public IEnumerable<double> ListSupportedOutputPowerModes()
        {
            return _supportedOutputPower;
        }

        /// <summary>
        /// Checks if an output power its supported.
        /// </summary>
        /// <param name="outputPower">The output power to be checked.</param>
        /// <returns>
        ///   <c>true</c> if the output power its supported.
        /// </returns>
        public bool IsSupported(double outputPower)
        {
            // Exact double comparison. A power that differs from a listed value only by rounding
            // is reported as unsupported.
            return _supportedOutputPower.Contains(outputPower);
        }

        private double _outputPower;
        /// <summary>
        /// Gets or sets the transmit and receive output power.
        /// </summary>
        /// <value>
        /// The transmit and receive output power.
        /// </value>
        public double OutputPower
        {
            get { return _outputPower; }
            set { _outputPower = value; }
        }

        #endregion

        #region Implementation of IRadioConfigurationGnss

        /// <summary>
        /// Explicit implementation: Type is reached only through IRadioConfigurationGnss. The value
        /// is fixed because this class has no base that stores the type.
        /// </summary>
        RadioProtocolType Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.IRadioConfigurationGnss.Type { get { return RadioProtocolType.TrimComm900; } }

        #endregion
    }
}
