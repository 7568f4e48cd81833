namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// This class is used to represent a geographic coordinate in latitude, longitude and height
    /// above the WGS84 ellipsoid.  The units of latitude and longitude are in decimal degrees
    /// and height units are in meters.
    /// </summary>
    public class CoordWGS84
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoordWGS84"/> class without
        /// any latitude, longitude or height values.
        /// </summary>
        public CoordWGS84()
        {
            // A new instance holds zero, the null marker that SetNull leaves and the null checks
            // below test for, so AllNull, AnyNull, NullHorizontal and NullVertical all return true
            // for an instance made with this constructor.
            Lat = 0d;
            Long = 0d;
            Height = 0d;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordWGS84"/> class.
        /// </summary>
        /// <param name="latitude">
        /// The latitude in decimal degrees.
        /// </param>
        /// <param name="longitude">
        /// The longitude in decimal degrees.
        /// </param>
        /// <param name="height">
        /// The height in meters (above or below the WGS 84 ellipsoid).
        /// </param>
        public CoordWGS84(double latitude, double longitude, double height)
        {
            // Values are stored as given, with no range check. A zero in any field is later read
            // as null by the checks below.
            Lat = latitude;
            Long = longitude;
            Height = height;
        }

        /// <summary>
        /// Gets or sets the latitude in decimal degrees.
        /// </summary>
        public double Lat { get; internal set; }

        /// <summary>
        /// Gets or sets the longitude in decimal degrees.
        /// </summary>
        public double Long { get; internal set; }

        /// <summary>
        /// Gets or sets the height in meters.
        /// </summary>
        public double Height { get; internal set; }

        /// <summary>
        /// Indicates whether this instance contains all valid values (non-null, as opposed to
        /// null values stored as values of zero.
        /// </summary>
        public virtual bool IsAbsolute()
        {    
            // The base type always reports true. Subclasses may override this.
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether all coordinate values are null
        /// </summary>
        public virtual bool AllNull()
        {
            // True only when all three values are exactly zero, which is the state SetNull leaves.
            return Lat == 0d && Long == 0d && Height == 0d;
        }

        /// <summary>
        /// Gets a value indicating whether any coordinate value is null
        /// </summary>
        public virtual bool AnyNull()
        {
            // True when any one value is exactly zero. For example, a point with Lat 0, Long 10
            // and Height 5 counts here.
            return Lat == 0d || Long == 0d || Height == 0d;
        }
		
		/// <summary>
        /// Indicates whether the coordinates horizontal value is null
        /// </summary>
        public virtual bool NullHorizontal()
        {
            // Latitude and longitude must both be zero. One zero on its own does not make the
            // horizontal part null.
            return (Lat == 0d && Long == 0d);
        }

        /// <summary>
        /// Indicates whether the coordinates vertical value is null
        /// </summary>
        public virtual bool NullVertical()
        {
            // A height of exactly 0 m is read as null.
            return Height == 0d;
        }

        /// <summary>
        /// Sets the all values to null
        /// </summary>
        public virtual void SetNull()
        {
            // Uses zero as the null marker, which is what the checks above test for, as the empty
            // constructor does.
            Lat = 0d;
            Long = 0d;
            Height = 0d;
        }    
	}
}
