/*
 * Holds one on/off flag, false at first, for tracking BeiDou in a satellite mask. Type always
 * reports BeiDou, so callers can tell this parameter apart from the other mask parameters.
 */
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackBeiDou 
        : ISatelliteMaskParameterTrackBeiDou
    {
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.BeiDou; }
        }

        private bool _trackBeiDou;
        public virtual bool TrackBeiDou
        {
            get { return _trackBeiDou; }
            set { _trackBeiDou = value; }
        }
    }
}
