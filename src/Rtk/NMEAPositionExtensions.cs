namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    using System;

    /// <summary>
    ///     Contains extensions to convert the decimal degree common used to
    ///     express latitudes on longitudes to the internal nmea representations used by
    ///     gps protocols.
    /// </summary>
    internal static class NMEAPositionExtensions
    {
        /// <summary>
        ///     Degrees per radian.
        /// </summary>
        private const double RHO_DEG = 180 / Math.PI;

        /// <summary>
        ///     Converts a latitude or longitude (expressed in radians) to its NMEA representation.
        /// </summary>
        /// <param name="radian">The latitude or longitude, expressed in radians</param>
        /// <returns>The latitude or longitude, expressed in its NMEA representation</returns>
        public static double ToDegreeMinuteSecond(this double radian)
        {
            // From here on the value is in decimal degrees.
            radian *= RHO_DEG;
            // The cast truncates toward zero, so whole degrees keep the sign and are shifted two
            // decimal places left to make room for minutes.
            double degrees = (int)(radian) * 100;
            // Minutes keep the same sign as the degrees, so negative inputs stay consistent. For
            // example, 12.5 degrees gives 1200 + 30 = 1230, and -12.5 degrees gives -1230.
            double minutes = ((radian - (int)(radian)) * 60);

            return degrees + minutes;
        }

        /// <summary>
        ///     Converts a latitude or longitude (expressed using its nmea representation) to radians
        /// </summary>
        /// <param name="degreeMinuteSecond">The latitude or longitude expressed using its NMEA representation</param>
        /// <returns>The latitude or longitude, expressed in radians</returns>
        public static double ToRadians(this double degreeMinuteSecond)
        {
            // The integer part of the value divided by 100 is the whole degrees. For example, 1230
            // gives 12, and -1230 gives -12.
            double degree = (int)(degreeMinuteSecond / 100);
            // The remainder is the minutes, with the same sign. For example, 1230 leaves 30.
            double minutes = degreeMinuteSecond - (degree * 100);

            // The result is 12 + 30/60 = 12.5 degrees, then converted to radians. This is the
            // inverse of ToDegreeMinuteSecond.
            double radian = (degree + minutes / 60) / RHO_DEG;

            return radian;
        }
    }
}
