using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Represents an observation containing a Coordinate.
    /// </summary>
    public class CoordinateObservation : ICoordinateObservation
    {
        /// <summary>
        /// Constructor for the <see cref="CoordinateObservation"/> type.
        /// </summary>
        /// <param name="coordinates">The coordinate for this observation.</param>
        public CoordinateObservation(Coordinates coordinates)
        {
            // Stored as given. Null is not rejected.
            Coordinates = coordinates;
        }

        #region Implementation of IObservation

        /// <summary>
        /// Returns the type of the observation.
        /// </summary>
        public virtual ObservationType ObservationType
        {
            // Virtual so derived observation types can report a different kind while keeping the
            // coordinate storage.
            get { return ObservationType.Coordinate; }
        }

        private Coordinates _coordinates;
        /// <summary>
        /// Contains the coordinates.
        /// </summary>
        /// <value>
        /// The coordinates.
        /// </value>
        public Coordinates Coordinates
        {
            get { return _coordinates; }
            // The setter is private, so the coordinates can only be set through the constructor.
            private set { _coordinates = value; }
        }

        #endregion
    }
}
