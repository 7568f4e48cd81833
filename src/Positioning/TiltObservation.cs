using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Observation object representing tilt observation
    /// </summary>
    public class TiltObservation : ITiltObservation
    {

        /// <summary>
        /// The type if this observation.
        /// </summary>
        public ObservationType ObservationType { get { return ObservationType.Tilt; } }

        /// <summary>
        /// The Pitch of the observation
        /// </summary>
        public double Pitch { get; set; }

        /// <summary>
        /// The Roll of the observation
        /// </summary>
        public double Roll { get; set; }

        /// <summary>
        /// The Yaw of the observation
        /// </summary>
        public double Yaw { get; set; }
    }
}
