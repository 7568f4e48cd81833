using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for the transparent mode.
    /// </summary>
    /// <seealso cref="RadioConfigurationPacificCrest" />
    /// <seealso cref="Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.IRadioConfigurationTransparent" />
    public class RadioConfigurationTransparent : RadioConfigurationPacificCrest, 
        IRadioConfigurationTransparent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTransparent"/> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        /// <param name="supportedSensitivityModes">The supported sensitivity modes.</param>
        /// <param name="sensitivity">The sensitivity mode.</param>
        /// <param name="scramblerOn">if set to <c>true</c> [scrambler on].</param>
        /// <param name="errorCorrectionOn">if set to <c>true</c> [error correction on].</param>
        public RadioConfigurationTransparent(IEnumerable<int> supportedSpeedRates, int speed,
            IEnumerable<double> supportedOutputPower, double outputPower,
            IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity,
            bool scramblerOn, bool errorCorrectionOn)
            : base(
                supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity,
                scramblerOn, errorCorrectionOn, RadioProtocolType.Transparent)
        {
        }
    }
}
