/*
 * Mask parameter for L5 tracking: Type is always PARAMETER_TRACK_L5, and the TrackL5 flag is a
 * stored boolean, false on a new instance, with an overridable accessor.
 */
using System;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    ///<inheritdoc/>
    public class SatelliteMaskParameterTrackL5 : ISatelliteMaskParameterTrackL5
    {
        private Boolean _trackL5;

        ///<inheritdoc/>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.PARAMETER_TRACK_L5; }
        }

        ///<inheritdoc/>
        public virtual Boolean TrackL5
        {
            get { return _trackL5; }
            set { _trackL5 = value; }
        }
    }
}
