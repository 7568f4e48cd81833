/*
 * Satellite mask parameter that pairs the fixed type PARAMETER_TRACK_L2C with one on/off flag,
 * TrackL2C, which is false until set and can be overridden by subclasses.
 */
using System;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    ///<inheritdoc/>
    public class SatelliteMaskParameterTrackL2C : ISatelliteMaskParameterTrackL2C
    {
        private Boolean _trackL2C;

        ///<inheritdoc/>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.PARAMETER_TRACK_L2C; }
        }

        ///<inheritdoc/>
        public virtual Boolean TrackL2C
        {
            get { return _trackL2C; }
            set { _trackL2C = value; }
        }
    }
}
