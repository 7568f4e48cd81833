namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// Extension methods on double for the receiver ddmm.mm angle form, where degrees are scaled by
    /// 100 and minutes fill the last two integer digits.
    /// </summary>
    internal static class AngleConversions
    {
        const double RadiansToDegrees = 57.29577951308232;

        /// <summary>
        /// Converts an angle in radians to ddmm.mm format
        /// </summary>
        static public double ToDegreesMinutes(this double angle)
        {
            angle *= RadiansToDegrees;
            int d = (int)(angle) * 100;
            // Minutes keep the sign of the angle, since the int cast truncates toward zero; 1.5
            // degrees gives 100 + 30 = 130.
            double m = ((angle - (int)(angle)) * 60);
            return (d + m);      
        }

        /// <summary>
        /// Converts an angle in decimal degrees to ddmm.mm format
        /// </summary>
        static public double DecimalDegreesToDegreesMinutes(this double angle)
        {
            return (angle / RadiansToDegrees).ToDegreesMinutes();
        }

        /// <summary>
        /// Converts an angle in ddmm.mm format to radians
        /// </summary>
        static public double FromDegreesMinutes(this double angle)
        {
            int d = (int)(angle / 100);
            double m = angle - (d * 100);
            return ((d + (m / 60)) / RadiansToDegrees);
        }
    }
}
