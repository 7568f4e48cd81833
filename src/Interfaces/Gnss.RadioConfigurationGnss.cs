namespace Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the receiver's radio.
    /// </summary>
    public interface IRadioConfigurationGnss
    {
        /// <summary>
        /// The protocol the radio uses.
        /// </summary>
        RadioProtocolType Type { get; }
    }

    /// <summary>
    /// Gets and sets the configuration of the receiver's radio.
    /// </summary>
    public interface ISsiRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a Brimeto radio.
    /// </summary>
    public interface IRadioConfigurationBrimeto : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a Pacific Crest radio.
    /// </summary>
    public interface IRadioConfigurationPacificCrest : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a Satel radio.
    /// </summary>
    public interface IRadioConfigurationSatel : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a radio using the Transparent protocol.
    /// </summary>
    public interface IRadioConfigurationTransparent : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a radio using the Transparent FST protocol.
    /// </summary>
    public interface IRadioConfigurationTransparentFST : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a TrimComm300 radio.
    /// </summary>
    public interface IRadioConfigurationTrimComm300 : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a TrimComm900 radio.
    /// </summary>
    public interface IRadioConfigurationTrimComm900 : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a TrimMark II radio.
    /// </summary>
    public interface IRadioConfigurationTrimMark2 : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a TrimMark III radio.
    /// </summary>
    public interface IRadioConfigurationTrimMark3 : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a TrimTalk 450S radio.
    /// </summary>
    public interface IRadioConfigurationTrimTalk450S : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The configuration of a TT450S HW radio.
    /// </summary>
    public interface IRadioConfigurationTT450S_HW : IRadioConfigurationGnss
    {
    }

    /// <summary>
    /// The protocol a radio uses.
    /// </summary>
    public enum RadioProtocolType
    {
        /// <summary>
        /// The Satel protocol.
        /// </summary>
        Satel,

        /// <summary>
        /// The Transparent protocol.
        /// </summary>
        Transparent,

        /// <summary>
        /// The Transparent FST protocol.
        /// </summary>
        TransparentFST,

        /// <summary>
        /// The TrimComm300 protocol.
        /// </summary>
        TrimComm300,

        /// <summary>
        /// The TrimComm900 protocol.
        /// </summary>
        TrimComm900,

        /// <summary>
        /// The TrimMark II protocol.
        /// </summary>
        TrimMarkII,

        /// <summary>
        /// The TrimMark III protocol.
        /// </summary>
        TrimMarkIII,

        /// <summary>
        /// The TrimTalk 450S protocol.
        /// </summary>
        TrimTalk450S,

        /// <summary>
        /// The TT450S HW protocol.
        /// </summary>
        TT450S_HW
    }

    /// <summary>
    /// The sensitivity of a radio's receiver.
    /// </summary>
    public enum RadioSensitivityMode
    {
    }
}
