using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for TT450S_HW radio.
    /// </summary>
    /// <seealso cref="RadioConfigurationBrimeto" />
    /// <seealso cref="IRadioConfigurationTT450S_HW" />
    public class RadioConfigurationTT450S_HW : RadioConfigurationBrimeto,
        IRadioConfigurationTT450S_HW
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTT450S_HW"/> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        public RadioConfigurationTT450S_HW(IEnumerable<int> supportedSpeedRates, int speed,
            IEnumerable<double> supportedOutputPower, double outputPower)
            : base(
                supportedSpeedRates, speed, supportedOutputPower, outputPower, RadioProtocolType.TT450S_HW)
        {
        }
    }
}
