using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for TT450S radio.
    /// </summary>
    /// <seealso cref="RadioConfigurationBrimeto" />
    /// <seealso cref="IRadioConfigurationTrimTalk450S" />
    public class RadioConfigurationTrimTalk450S : RadioConfigurationBrimeto,
        IRadioConfigurationTrimTalk450S
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTrimTalk450S"/> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        public RadioConfigurationTrimTalk450S(IEnumerable<int> supportedSpeedRates, int speed,
            IEnumerable<double> supportedOutputPower, double outputPower)
            : base(
                supportedSpeedRates, speed, supportedOutputPower, outputPower, RadioProtocolType.TrimTalk450S)
        {
        }
    }
}
