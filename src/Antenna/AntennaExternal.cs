namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Antenna
{
  /// <summary>
  /// External antenna state for external antenna mode.
  /// </summary>
  public class AntennaExternal : Brimeto.Ssi.Interfaces.Gnss.Antenna.IAntennaExternal
  {
    private System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Antenna.MeasurementMethod> _MeasurementMethods;
    /// <summary>
    /// Readonly and set in every constructor, so the true height stays fixed for the whole life of
    /// the object, while the height configuration can change.
    /// </summary>
    private readonly double _TrueAntennaHeight;
    private Brimeto.Ssi.Interfaces.Gnss.Antenna.AntennaHeightConfiguration _HeightConfiguration;
    private int _ID;
    private string _SerialNumber;
    /// <summary>
    /// Constructor for programmatic configuration.
    /// </summary>
    /// <param name="trueAntennaHeight">The true height [m] of the connected external antenna.</param>
    public AntennaExternal(double trueAntennaHeight)
    {
      // This constructor leaves ID at 0, SerialNumber and HeightConfiguration at their defaults,
      // and the measurement methods null.
      this._TrueAntennaHeight = trueAntennaHeight;
    }
    /// <summary>
    /// Constructor for querying a configuration
    /// </summary>
    /// <param name="id">The connected antenna id.</param>
    /// <param name="antennaHeight">The antenna heights.</param>
    /// <param name="trueAntennaHeight">The true height [m].</param>
    public AntennaExternal(int id, Brimeto.Ssi.Interfaces.Gnss.Antenna.AntennaHeightConfiguration antennaHeight, double trueAntennaHeight)
    {
      // Set through the virtual setters, so overrides in derived classes run during construction,
      // before their own constructors have run.
      this.ID = id;
      this.HeightConfiguration = antennaHeight;
      // Measurement methods stay null with this constructor.
      this._TrueAntennaHeight = trueAntennaHeight;
    }
    /// <summary>
    /// True external antenna heights constructor. Required for some antenna heights.
    /// </summary>
    /// <param name="id">The connected antenna id.</param>
    /// <param name="serial">The connected antenna serial number.</param>
    /// <param name="antennaHeight">The antenna heights.</param>
    /// <param name="measurementMethods">The supported measurement methods.</param>
    /// <param name="trueAntennaHeight">The true height [m].</param>
    public AntennaExternal(int id, string serial, Brimeto.Ssi.Interfaces.Gnss.Antenna.AntennaHeightConfiguration antennaHeight, System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Antenna.MeasurementMethod> measurementMethods, double trueAntennaHeight)
    {
      this.ID = id;
      this.SerialNumber = serial;
      this.HeightConfiguration = antennaHeight;
      // The enumerable is kept by reference, not copied, so later changes by the caller show up in
      // ListSupportedMeasurementMethods.
      this._MeasurementMethods = measurementMethods;
      this._TrueAntennaHeight = trueAntennaHeight;
    }
    /// <summary>
    /// Gets the type of this configuration.
    /// </summary>
    public Brimeto.Ssi.Interfaces.Gnss.Antenna.AntennaType Type
    {
      get
      {
        return Brimeto.Ssi.Interfaces.Gnss.Antenna.AntennaType.External;
      }
    }

    /// <summary>
    /// Gets the system true height of the connected external antenna.
    /// </summary>
    public virtual double TrueAntennaHeight
    {
      get
      {
        return this._TrueAntennaHeight;
      }
    }

    /// <summary>
    /// Gets and sets the configured height configuration.
    /// </summary>
    public virtual Brimeto.Ssi.Interfaces.Gnss.Antenna.AntennaHeightConfiguration HeightConfiguration
    {
      get
      {
        return this._HeightConfiguration;
      }
      set
      {
        this._HeightConfiguration = value;
      }
    }
    /// <summary>
    /// Lists the measurement methods supported by this antenna.
    /// Can be empty.
    /// </summary>
    /// <returns>An enumerable number of supported antenna measurement methods. Can be empty.</returns>
    public virtual System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Antenna.MeasurementMethod> ListSupportedMeasurementMethods()
    {
      // Returns null, not an empty sequence, when the object was built by a constructor that takes
      // no measurement methods, despite the documentation.
      return this._MeasurementMethods;
    }

    /// <summary>
    /// Gets and sets the receiver defined antenna ID of the external antenna.
    /// </summary>
    public virtual int ID
    {
      get
      {
        return this._ID;
      }
      set
      {
        this._ID = value;
      }
    }
    /// <summary>
    /// Gets and sets the serial number of the external antenna.
    /// </summary>
    public virtual string SerialNumber
    {
      get
      {
        return this._SerialNumber;
      }
      set
      {
        this._SerialNumber = value;
      }
    }
  }
}
