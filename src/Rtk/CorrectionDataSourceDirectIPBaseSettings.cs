using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data source settings for connecting to a  DirectIP Base
    /// (GTX-Radio or R10)
    /// </summary>
    public class CorrectionDataSourceDirectIPBaseSettings : CorrectionDataSourceDirectIPSettings, ICorrectionDataSourceDirectIPBaseSettings
    {
        /// <summary>
        /// Backing fields for the base station identity. None is set by the constructors except the
        /// coordinates, so name and code start null and StationIndex starts at 0.
        /// </summary>
        private Coordinates _coordinates;
        private string _name;
        private string _code;
        private Int16 _stationIndex;

        /// <summary>
        /// Constructor with coordinate input.
        /// </summary>
        /// <param name="correctionDataFormats">List of supported correction data formats.</param>
        /// <param name="coordinates">The coordinates of associated base.</param>
        public CorrectionDataSourceDirectIPBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats,
            Coordinates coordinates) : base(correctionDataFormats)
        {
            // The coordinates are stored as passed, and null is accepted. The other constructor
            // leaves them at the default value of Coordinates.
            _coordinates = coordinates;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="correctionDataFormats">List of supported correction data formats.</param>
        public CorrectionDataSourceDirectIPBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) :
            base(correctionDataFormats)
        {
        }

        /// <summary>
        /// The type of correction data source
        /// </summary>
        public override CorrectionDataSourceType Type => CorrectionDataSourceType.DirectIPBase;

        /// <summary>
        /// Virtual so derived settings can intercept changes to the base position; the base setter
        /// only stores the value.
        /// </summary>
        public virtual Coordinates Coordinates
        {
            get { return _coordinates; }
            set
            {
                _coordinates = value;
            }
        }

        /// <summary>
        /// Plain stored value with no validation; null and empty strings are kept as given.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// StationIndex is a 16-bit signed value, so it holds -32768 to 32767.
        /// </summary>
        public virtual Int16 StationIndex
        {
            get { return _stationIndex; }
            set { _stationIndex = value; }
        }
    }
}
