using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for TrimComm300 radio.
    /// </summary>
    /// <seealso cref="IRadioConfigurationTrimComm300" />
    public class RadioConfigurationTrimComm300 : IRadioConfigurationTrimComm300
    {
        /// <summary>
        /// The caller's sequence is shared, not copied. Null makes IsSupported throw.
        /// </summary>
        private readonly IEnumerable<double> _supportedOutputPower;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTrimComm300"/> class.
        /// </summary>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        public RadioConfigurationTrimComm300(IEnumerable<double> supportedOutputPower, double outputPower)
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
            // Exact double comparison. A computed value that differs only by rounding from a
            // listed power is reported as unsupported.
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
        /// Explicit implementation: Type is visible only through the IRadioConfigurationGnss
        /// interface, not on the class itself. This class does not derive from
        /// RadioConfigurationBase, so the protocol type is fixed here.
        /// </summary>
        RadioProtocolType Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.IRadioConfigurationGnss.Type { get { return RadioProtocolType.TrimComm300; } }

        #endregion
    }
}
