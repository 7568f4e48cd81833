using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// HDSolutionType observation
    /// </summary>
    public class HDSolutionTypeObservation : IHDSolutionTypeObservation
    {
        /// <summary>
        /// Create a new instance of HDSolutionTypeObservation
        /// </summary>
        /// <param name="hdSolutionType">HD solution type</param>
        public HDSolutionTypeObservation(HDSolutionType hdSolutionType)
        {
            // Set once here; the private setter keeps the observation unchanged after
            // construction.
            this.HDSolutionType = hdSolutionType;
        }

        #region IObservation Members

        /// <summary>
        /// Gets the observation type.
        /// </summary>
        /// <value>The type of the observation.</value>
        public ObservationType ObservationType
        {
            // Constant, so an observation list can be filtered by type before casting to
            // IHDSolutionTypeObservation.
            get { return ObservationType.HDSolutionType; }
        }

        #endregion

        #region IHDSolutionTypeObservation Members

        private HDSolutionType _hdSolutionType;

        /// <summary>
        /// Gets the HD solution type.
        /// </summary>
        /// <value>The HD solution type.</value>
        public HDSolutionType HDSolutionType
        {
            get { return _hdSolutionType; }
            // Private so the value given to the constructor cannot be replaced later.
            private set { _hdSolutionType = value; }
        }

        #endregion
    }
}
