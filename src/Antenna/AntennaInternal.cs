using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Antenna;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// Internal antenna type that can be used to implement a target device's antenna.
    /// </summary>
    public class AntennaInternal : IAntennaInternal
    {
        /// <summary>
        /// Stays null when either of the two shorter constructors is used, so
        /// ListSupportedMeasurementMethods then returns null rather than an empty sequence.
        /// </summary>
        private readonly IEnumerable<MeasurementMethod> _supportedMeasurementMethods;
        /// <summary>
        /// Set once in every constructor and never changed afterwards; only HeightConfiguration can
        /// be reassigned after construction.
        /// </summary>
        private readonly double _trueAntennaHeight;

        /// <summary>
        /// Initializes an instance of <see cref="AntennaInternal"/>
        /// </summary>
        /// <param name="id">The unique identifier for this antenna.</param>
        /// <param name="trueAntennaHeight">The true antenna height for this antenna.</param>
        public AntennaInternal(int id, double trueAntennaHeight)
        {
            // This constructor leaves SerialNumber, HeightConfiguration and the supported
            // measurement methods unset, so they keep their default values.
            ID = id;
            _trueAntennaHeight = trueAntennaHeight;
        }

        /// <summary>
        /// Initializes an instance of <see cref="AntennaInternal"/>
        /// </summary>
        /// <param name="id">The unique identifier for this antenna.</param>
        /// <param name="serial">The serial number for this antenna.</param>
        /// <param name="trueAntennaHeight">The true antenna height for this antenna.</param>
        public AntennaInternal(int id, string serial, double trueAntennaHeight)
        {
            // HeightConfiguration and the supported measurement methods stay at their defaults
            // here.
            ID = id;
            SerialNumber = serial;
            _trueAntennaHeight = trueAntennaHeight;
        }

        /// <summary>
        /// Initializes an instance of <see cref="AntennaInternal"/>
        /// </summary>
        /// <param name="id">The unique identifier for this antenna.</param>
        /// <param name="serial">The serial number for this antenna.</param>
        /// <param name="antennaHeight">The Reference and Vertical antenna height type for this antenna.</param>
        /// <param name="measurementMethods">The list of supported measurement methods.</param>
        /// <param name="trueAntennaHeight">The true antenna height for this antenna.</param>
        public AntennaInternal(int id, string serial, AntennaHeightConfiguration antennaHeight, IEnumerable<MeasurementMethod> measurementMethods, double trueAntennaHeight)
        {
            ID = id;
            SerialNumber = serial;
            HeightConfiguration = antennaHeight;
            // The caller's sequence is stored as given, not copied, so later changes to it show
            // through ListSupportedMeasurementMethods.
            _supportedMeasurementMethods = measurementMethods;
            _trueAntennaHeight = trueAntennaHeight;
        }

        /// <summary>
        /// Return the type of antenna for this instance.
        /// </summary>
        public AntennaType Type { get { return AntennaType.Internal; } }

        /// <summary>
        /// Return the true antenna height of the internal antenna.
        /// </summary>
        public double TrueAntennaHeight => _trueAntennaHeight;

        /// <summary>
        /// The Reference and Vertical antenna height type for this antenna.
        /// </summary>
        public virtual AntennaHeightConfiguration HeightConfiguration { get; set; }

        /// <summary>
        /// The unique identifier for this antenna.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// The serial number for this antenna.
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Gets the list of supported measurement methods.
        /// </summary>
        /// <returns><see cref="T:System.Collections.Generic.IEnumerable{MeasurementMethod}"/> containing the list of supported measurement methods.</returns>
        public virtual IEnumerable<MeasurementMethod> ListSupportedMeasurementMethods() => _supportedMeasurementMethods;
    }
}
