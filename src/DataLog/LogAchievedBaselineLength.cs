/*
 * Holds one achieved baseline length as logging info of kind AchievedBaselineLength.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogAchievedBaselineLength : ILogAchievedBaselineLength
    {
        public LogAchievedBaselineLength(double baselineLength)
        {
            BaselineLength = baselineLength;
        }

        /// <summary>
        /// The private setter leaves the value fixed once the constructor has set it.
        /// </summary>
        public double BaselineLength { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.AchievedBaselineLength;
    }
}
