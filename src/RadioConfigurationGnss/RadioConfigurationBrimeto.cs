using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for Brimeto radios.
    /// </summary>
    /// <seealso cref="RadioConfigurationBase" />
    /// <seealso cref="IRadioConfigurationBrimeto" />
    public class RadioConfigurationBrimeto : RadioConfigurationBase,
        IRadioConfigurationBrimeto
    {
        /// <summary>
        /// Stored by reference, not copied. Null makes ListSupportedSpeedRates return null and
        /// IsSupported(int) throw.
        /// </summary>
        private readonly IEnumerable<int> _supportedSpeedRates;

        /// <summary>
        /// Same ownership as the speed list: the caller's sequence is shared and re-enumerated on
        /// every lookup.
        /// </summary>
        private readonly IEnumerable<double> _supportedOutputPower;

        /// <summary>
        /// Internal, so outside code reaches this class only through derived types such as the
        /// TrimMark and TrimTalk configurations. Speed and power are stored without checking them
        /// against the supported lists.
        /// </summary>
        internal RadioConfigurationBrimeto(IEnumerable<int> supportedSpeedRates, int speed,
                                           IEnumerable<double> supportedOutputPower, double outputPower, RadioProtocolType type)
            :base(type)
        {
            _supportedSpeedRates = supportedSpeedRates;
            _supportedOutputPower = supportedOutputPower;
            Speed = speed;
            OutputPower = outputPower;
        }

        #region Implementation of IRadioConfigurationSpeed

        /// <summary>
        /// Lists the supported speed rates.
        /// </summary>
        /// <returns>
        /// A list of supported speed rates.
        /// </returns>
        public IEnumerable<int> ListSupportedSpeedRates()
        {
            return _supportedSpeedRates;
        }

        /// <summary>
        /// Checks if a speed rate is supported.
        /// </summary>
        /// <param name="speed">The speed to be checked.</param>
        /// <returns>
        ///   <c>true</c> if the communication speed is supported.
        /// </returns>
        public bool IsSupported(int speed)
        {
            // An empty list means no speed is ever reported as supported.
            return _supportedSpeedRates.Contains(speed);
        }

        private int _speed;
        /// <summary>
        /// Gets or sets the speed.
        /// </summary>
        /// <value>
        /// The speed.
        /// </value>
        public int Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        #endregion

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
            // Uses exact double equality, so a power must match a listed value bit for bit. For
            // example, 0.1 + 0.2 does not match a listed 0.3.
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
            // No range or support check. Any double, including NaN, is accepted.
            set { _outputPower = value; }
        }

        #endregion
    }
}
