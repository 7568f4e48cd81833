namespace Brimeto.Ssi.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// An antenna connected to the receiver.
    /// </summary>
    public interface IAntenna
    {
    }

    /// <summary>
    /// An external antenna.
    /// </summary>
    public interface IAntennaExternal : IAntenna
    {
    }

    /// <summary>
    /// The receiver's internal antenna.
    /// </summary>
    public interface IAntennaInternal : IAntenna
    {
    }

    /// <summary>
    /// Gets and sets the receiver's antenna.
    /// </summary>
    public interface ISsiAntenna
    {
    }

    /// <summary>
    /// How the antenna height was measured.
    /// </summary>
    public class AntennaHeightConfiguration
    {
    }

    /// <summary>
    /// The kind of antenna.
    /// </summary>
    public enum AntennaType
    {
        /// <summary>
        /// An external antenna.
        /// </summary>
        External,

        /// <summary>
        /// The receiver's internal antenna.
        /// </summary>
        Internal
    }

    /// <summary>
    /// The point on the antenna to which its height is measured.
    /// </summary>
    public enum MeasurementMethod
    {
        /// <summary>
        /// No measurement method.
        /// </summary>
        None,

        /// <summary>
        /// The bottom of the phase center.
        /// </summary>
        BottomPhaseCenter,

        /// <summary>
        /// The top of the adaptor.
        /// </summary>
        TopOfAdaptor,

        /// <summary>
        /// The top of the choke ring.
        /// </summary>
        TopOfChokeRing,

        /// <summary>
        /// The top side of the GPS back plate.
        /// </summary>
        TopSideOfGpsBackPlate,

        /// <summary>
        /// The top side of the GLONASS back plate.
        /// </summary>
        TopSideOfGlonassBackPlate,

        /// <summary>
        /// The top side of the dual frequency back plate.
        /// </summary>
        TopSideOfDualFrequencyBackPlate,

        /// <summary>
        /// The top of the internal base.
        /// </summary>
        TopOfInternalBase,

        /// <summary>
        /// The bottom of the internal base.
        /// </summary>
        BottomOfInternalBase,

        /// <summary>
        /// The base marker closest to the parameters' base.
        /// </summary>
        ClosestBaseMarkerToParametersBase,

        /// <summary>
        /// The bottom of the connector between the radio and the receiver unit.
        /// </summary>
        BottomOfConnectorBetweenTheRadioAndRcvrUnit
    }
}
