using System;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Object representing an tilt precision observation
    /// </summary>
    public class TiltPrecisionObservation : ITiltPrecisionObservation
    {

        /// <summary>
        /// Type of observation
        /// </summary>
        public ObservationType ObservationType { get { return ObservationType.TiltPrecision; } }

        /// <summary>
        /// Observation precision in pitch
        /// </summary>
        public double PitchPrecision { get; set; }

        /// <summary>
        /// Observation precision of roll
        /// </summary>
        public double RollPrecision { get; set; }

        /// <summary>
        /// Observation precision of yaw
        /// </summary>
        public double YawPrecision { get; set; }
    }
}
