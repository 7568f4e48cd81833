using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Observation object representing velocity
    /// </summary>
    public class VelocityObservation : IVelocityObservation
    {
        /// <summary>
        /// Constructor for a velocity observation
        /// </summary>
        /// <param name="heading">The heading</param>
        /// <param name="horizontal">The horizontal</param>
        /// <param name="vertical">The vertical</param>
        public VelocityObservation(double heading, double horizontal, double vertical)
        {
            // Values are stored as given with no range check or unit conversion; the private
            // setters make the object immutable after construction.
            this.Heading = heading;
            this.Horizontal = horizontal;
            this.Vertical = vertical;
        }

        /// <summary>
        /// ty[e of observatipn
        /// </summary>
        public virtual ObservationType ObservationType { get { return ObservationType.Velocity; } }

        /// <summary>
        /// Gets the heading
        /// </summary>
        public double Heading { get; private set; }

        /// <summary>
        /// Get the horizontal
        /// </summary>
        public double Horizontal { get; private set; }

        /// <summary>
        /// Gets the vertical
        /// </summary>
        public double Vertical { get; private set; }
    }
}
