/*
 * Holds one on/off flag, false at first, for tracking IRNSS in a satellite mask. Type always
 * reports IRNSS, so callers can tell this parameter apart from the other mask parameters.
 */
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackIRNSS
        : ISatelliteMaskParameterTrackIRNSS
    {
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.IRNSS; }
        }
        private bool _trackIRNSS;
        public virtual bool TrackIRNSS
        {
            get { return _trackIRNSS; }
            set { _trackIRNSS = value; }
        }
    }
}
