/*
 * Carries a single QZSS tracking switch for a satellite mask: the Type tag is fixed at
 * PARAMETER_TRACK_QZSS, and TrackQZSS stores a boolean that defaults to false and that subclasses
 * may override.
 */
using System;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    ///<inheritdoc/>
    public class SatelliteMaskParameterTrackQZSS : ISatelliteMaskParameterTrackQZSS
    {
        private Boolean _trackQZSS;

        ///<inheritdoc/>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.PARAMETER_TRACK_QZSS; }
        }

        ///<inheritdoc/>
        public virtual Boolean TrackQZSS
        {
            get { return _trackQZSS; }
            set { _trackQZSS = value; }
        }
    }
}
