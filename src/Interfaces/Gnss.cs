namespace Brimeto.Ssi.Interfaces.Gnss
{
    /// <summary>
    /// The SSI interface types of GNSS receivers.
    /// </summary>
    public static class InterfaceTypeGnss
    {
        /// <summary>Antenna settings.</summary>
        public static readonly InterfaceType Antenna = new InterfaceType();

        /// <summary>Data logging surveys.</summary>
        public static readonly InterfaceType DataLogSurvey = new InterfaceType();

        /// <summary>Electronic bubble.</summary>
        public static readonly InterfaceType ElectronicBubble = new InterfaceType();

        /// <summary>Electronic bubble (beta).</summary>
        public static readonly InterfaceType ElectronicBubbleBeta = new InterfaceType();

        /// <summary>Inertial navigation.</summary>
        public static readonly InterfaceType InertialNavigation = new InterfaceType();

        /// <summary>NMEA output (beta).</summary>
        public static readonly InterfaceType NmeaOutputBeta = new InterfaceType();

        /// <summary>Option codes.</summary>
        public static readonly InterfaceType OptionCode = new InterfaceType();

        /// <summary>Positioning.</summary>
        public static readonly InterfaceType Positioning = new InterfaceType();

        /// <summary>Radio configuration.</summary>
        public static readonly InterfaceType RadioConfigurationGnss = new InterfaceType();

        /// <summary>Files on the receiver.</summary>
        public static readonly InterfaceType ReceiverFiles = new InterfaceType();

        /// <summary>RTK initialization.</summary>
        public static readonly InterfaceType RtkInitialization = new InterfaceType();

        /// <summary>RTK surveys.</summary>
        public static readonly InterfaceType RtkSurvey = new InterfaceType();

        /// <summary>RTX quick start (beta).</summary>
        public static readonly InterfaceType RtxQuickStartBeta = new InterfaceType();

        /// <summary>Satellites.</summary>
        public static readonly InterfaceType Satellites = new InterfaceType();

        /// <summary>Logging session information.</summary>
        public static readonly InterfaceType SessionInfo = new InterfaceType();

        /// <summary>Tilted measurement.</summary>
        public static readonly InterfaceType TiltedMeasurement = new InterfaceType();
    }

    /// <summary>
    /// A position on the ellipsoid.
    /// </summary>
    public class Coordinates
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="latitude">Latitude in decimal degrees, north positive.</param>
        /// <param name="longitude">Longitude in decimal degrees, east positive.</param>
        /// <param name="height">Height in meters.</param>
        public Coordinates(double latitude, double longitude, double height)
        {
            Latitude = latitude;
            Longitude = longitude;
            Height = height;
        }

        /// <summary>
        /// Latitude in decimal degrees, north positive.
        /// </summary>
        public double Latitude { get; }

        /// <summary>
        /// Longitude in decimal degrees, east positive.
        /// </summary>
        public double Longitude { get; }

        /// <summary>
        /// Height in meters.
        /// </summary>
        public double Height { get; }
    }

    /// <summary>
    /// How old a sensor's calibration is.
    /// </summary>
    public class CalibrationAgeInformation
    {
    }

    /// <summary>
    /// The state of a motion sensor.
    /// </summary>
    public enum MotionSensorState
    {
    }

    /// <summary>
    /// The rate at which positions are given.
    /// </summary>
    public enum PositionRate
    {
    }

    /// <summary>
    /// Installs option codes on the receiver.
    /// </summary>
    public interface ISsiOptionCode
    {
    }
}
