using System;

namespace Brimeto.Ssi.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Gives the satellites the receiver tracks and sets its satellite mask.
    /// </summary>
    public interface ISsiSatellites
    {
    }

    /// <summary>
    /// A satellite.
    /// </summary>
    public interface ISatellite
    {
    }

    /// <summary>
    /// The satellites of an update.
    /// </summary>
    public interface ISatelliteContainer
    {
    }

    /// <summary>
    /// A parameter of the satellite mask.
    /// </summary>
    public interface ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// The minimum elevation of the satellites used.
    /// </summary>
    public interface ISatelliteMaskParameterMinElevation : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether BeiDou satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackBeiDou : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether Galileo satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGalileo : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether GLONASS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGlonass : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether GPS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGPS : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether IRNSS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackIRNSS : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether the L2C signal is tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackL2C : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether the L5 signal is tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackL5 : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether QZSS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackQZSS : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// Whether SBAS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackSBAS : ISatelliteMaskParameter
    {
    }

    /// <summary>
    /// The satellite mask of the receiver.
    /// </summary>
    public class SatelliteMask
    {
    }

    /// <summary>
    /// The kind of a satellite mask parameter.
    /// </summary>
    public enum SatelliteMaskParameterType
    {
        /// <summary>
        /// The minimum elevation.
        /// </summary>
        MinElevation,

        /// <summary>
        /// Tracking of GPS satellites.
        /// </summary>
        GPS,

        /// <summary>
        /// Tracking of GLONASS satellites.
        /// </summary>
        Glonass,

        /// <summary>
        /// Tracking of Galileo satellites.
        /// </summary>
        Galileo,

        /// <summary>
        /// Tracking of BeiDou satellites.
        /// </summary>
        BeiDou,

        /// <summary>
        /// Tracking of IRNSS satellites.
        /// </summary>
        IRNSS,

        /// <summary>
        /// Use of the L2C signal.
        /// </summary>
        MaskParameterL2C,

        /// <summary>
        /// Use of the L5 signal.
        /// </summary>
        MaskParameterL5,

        /// <summary>
        /// Tracking of the L2C signal.
        /// </summary>
        PARAMETER_TRACK_L2C,

        /// <summary>
        /// Tracking of the L5 signal.
        /// </summary>
        PARAMETER_TRACK_L5,

        /// <summary>
        /// Tracking of QZSS satellites.
        /// </summary>
        PARAMETER_TRACK_QZSS,

        /// <summary>
        /// Tracking of SBAS satellites.
        /// </summary>
        PARAMETER_TRACK_SBAS
    }

    /// <summary>
    /// The system a satellite belongs to.
    /// </summary>
    public enum SatelliteType
    {
    }

    /// <summary>
    /// Raised when the tracked satellites are updated.
    /// </summary>
    public class SatelliteUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="satelliteContainer">The tracked satellites.</param>
        public SatelliteUpdateEventArgs(ISatelliteContainer satelliteContainer)
        {
            SatelliteContainer = satelliteContainer;
        }

        /// <summary>
        /// The tracked satellites.
        /// </summary>
        public ISatelliteContainer SatelliteContainer { get; }
    }
}
