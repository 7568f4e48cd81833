/*
 * One SBAS tracking setting for a satellite mask, identified by the constant Type
 * PARAMETER_TRACK_SBAS; TrackSBAS is backed by a private field, so it reads false until assigned.
 */
using System;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    ///<inheritdoc/>
    public class SatelliteMaskParameterTrackSBAS : ISatelliteMaskParameterTrackSBAS
    {
        private Boolean _trackSBAS;

        ///<inheritdoc/>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.PARAMETER_TRACK_SBAS; }
        }
        
        ///<inheritdoc/>
        public virtual Boolean TrackSBAS
        {
            get { return _trackSBAS; }
            set { _trackSBAS = value; }
        }
    }
}
