/*
 * Holds one on/off flag, false at first, for tracking Galileo in a satellite mask. Type always
 * reports Galileo, so callers can tell this parameter apart from the other mask parameters.
 */
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackGalileo 
        : ISatelliteMaskParameterTrackGalileo
    {
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.Galileo; }
        }

        private bool _trackGalileo;
        public virtual bool TrackGalileo
        {
            get { return _trackGalileo; }
            set { _trackGalileo = value; }
        }
    }
}
