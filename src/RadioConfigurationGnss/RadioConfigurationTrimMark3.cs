using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for TrimMark3 radio.
    /// </summary>
    /// <seealso cref="RadioConfigurationBrimeto" />
    /// <seealso cref="IRadioConfigurationTrimMark3" />
    public class RadioConfigurationTrimMark3 : RadioConfigurationBrimeto, 
        IRadioConfigurationTrimMark3
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTrimMark3"/> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        public RadioConfigurationTrimMark3(IEnumerable<int> supportedSpeedRates, int speed,
            IEnumerable<double> supportedOutputPower, double outputPower)
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, RadioProtocolType.TrimMarkIII)
        {
        }
    }
}
