/*
 * Holds one on/off flag, false at first, for tracking GPS in a satellite mask. Type always reports
 * GPS, so callers can tell this parameter apart from the other mask parameters.
 */
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackGPS 
        : ISatelliteMaskParameterTrackGPS
    {
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.GPS; }
        }
        private bool _trackGPS;
        public virtual bool TrackGPS
        {
            get { return _trackGPS; }
            set { _trackGPS = value; }
        }
    }
}
