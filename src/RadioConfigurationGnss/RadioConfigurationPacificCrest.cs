using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio configuration for Pacific Crest and Satel radios.
    /// </summary>
    /// <seealso cref="RadioConfigurationBrimeto" />
    /// <seealso cref="IRadioConfigurationPacificCrest" />
    public class RadioConfigurationPacificCrest : RadioConfigurationBrimeto,
        IRadioConfigurationPacificCrest
    {
        /// <summary>
        /// Kept as the caller's sequence, not copied. IsSupported and ListSupportedSensitivityModes
        /// read it directly, so later changes to the source collection show through. A null here
        /// makes IsSupported throw.
        /// </summary>
        private readonly IEnumerable<RadioSensitivityMode> _supportedSensitivityModes;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationPacificCrest"/> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        /// <param name="supportedSensitivityModes">The supported sensitivity modes.</param>
        /// <param name="sensitivity">The sensitivity mode.</param>
        /// <param name="scramblerOn">if set to <c>true</c> [scrambler on].</param>
        /// <param name="errorCorrectionOn">if set to <c>true</c> [error correction on].</param>
        public RadioConfigurationPacificCrest(IEnumerable<int> supportedSpeedRates, int speed,
            IEnumerable<double> supportedOutputPower, double outputPower,
            IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity,
            bool scramblerOn, bool errorCorrectionOn)
            : this(
                supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity,
                scramblerOn, errorCorrectionOn, RadioProtocolType.Transparent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationPacificCrest"/> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="supportedOutputPower">The supported output power.</param>
        /// <param name="outputPower">The output power.</param>
        /// <param name="supportedSensitivityModes">The supported sensitivity modes.</param>
        /// <param name="sensitivity">The sensitivity mode.</param>
        /// <param name="scramblerOn">if set to <c>true</c> [scrambler on].</param>
        /// <param name="errorCorrectionOn">if set to <c>true</c> [error correction on].</param>
        /// <param name="type">The type.</param>
        internal RadioConfigurationPacificCrest(IEnumerable<int> supportedSpeedRates, int speed,
            IEnumerable<double> supportedOutputPower, double outputPower,
            IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity,
            bool scramblerOn, bool errorCorrectionOn, RadioProtocolType type)
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, type)
        {
            // The base constructor has already stored speed and power. Sensitivity is assigned as
            // given and is not checked against the supported modes, so an unsupported value can be
            // held.
            _supportedSensitivityModes = supportedSensitivityModes;
            // Not validated. Callers that need a supported mode should test it with IsSupported
            // first.
            Sensitivity = sensitivity;
            ScramblerOn = scramblerOn;
            ErrorCorrectionOn = errorCorrectionOn;
        }

        #region Implementation of IRadioConfigurationSensitivity

        /// <summary>
        /// Lists the supported sensitivity modes.
        /// </summary>
        /// <returns>
        /// A list of supported sensitivity modes.
        /// </returns>
        public IEnumerable<RadioSensitivityMode> ListSupportedSensitivityModes()
        {
            // Returns the stored reference itself, so the caller sees the same sequence that was
            // passed in.
            return _supportedSensitivityModes;
        }

        /// <summary>
        /// Checks if a sensitivity mode its supported.
        /// </summary>
        /// <param name="sensitivity">The sensitivity mode to be checked.</param>
        /// <returns>
        ///   <c>true</c> if the sensitivity mode its supported.
        /// </returns>
        public bool IsSupported(RadioSensitivityMode sensitivity)
        {
            // Linq Contains walks the sequence on every call. A lazily evaluated source is
            // re-enumerated each time. This overload is picked for RadioSensitivityMode arguments,
            // distinct from the int and double overloads inherited from the base.
            return _supportedSensitivityModes.Contains(sensitivity);
        }

        /// <summary>
        /// Gets or sets the sensitivity mode.
        /// </summary>
        /// <value>
        /// The sensitivity mode.
        /// </value>
        public Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.RadioSensitivityMode Sensitivity { get; set; }

        #endregion

        #region Implementation of IRadioConfigurationScrambler

        /// <summary>
        /// Gets or sets a value indicating whether [scrambler on].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [scrambler on]; otherwise, <c>false</c>.
        /// </value>
        public bool ScramblerOn { get; set; }

        #endregion

        #region Implementation of IRadioConfigurationForwardErrorCorrection

        /// <summary>
        /// Gets or sets a value indicating whether [error correction on].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [error correction on]; otherwise, <c>false</c>.
        /// </value>
        public bool ErrorCorrectionOn { get; set; }

        #endregion
    }
}
