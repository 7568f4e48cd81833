/*
 * Holds one on/off flag, false at first, for tracking Glonass in a satellite mask. Type always
 * reports Glonass, so callers can tell this parameter apart from the other mask parameters.
 */
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackGlonass 
        : ISatelliteMaskParameterTrackGlonass
    {
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.Glonass; }
        }

        private bool _trackGlonass;
        public virtual bool TrackGlonass
        {
            get { return _trackGlonass; }
            set { _trackGlonass = value; }
        }
    }
}
