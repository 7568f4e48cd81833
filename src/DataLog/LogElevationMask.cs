/*
 * Carries one elevation mask value as logging info of kind ElevationMask, with the value fixed
 * once the constructor sets it.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogElevationMask : ILogElevationMask
    {
        public LogElevationMask(double elevationMask)
        {
            ElevationMask = elevationMask;
        }

        public double ElevationMask { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.ElevationMask;
    }
}
