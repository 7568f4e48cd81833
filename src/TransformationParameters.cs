namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// Parameters of a reference system. Required to calculate a transformation.
    /// </summary>
    public class ReferenceSystemParams
    {
        /// <summary>
        /// Defines the id of the reference frame, in the same format as
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.IRtk.ReferenceFrameId"/>.
        /// </summary>
        public int ReferenceFrameId { get; set; }

        /// <summary>
        /// Defines the name of the reference frame, in the same format as
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.Rtk.Coordinates.ReferenceFrameName"/>.
        /// </summary>
        public string ReferenceFrameName { get; set; }

        /// <summary>
        /// Defines the EPSG id of the reference frame, in the same format as
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.IGpsPosition.ReferenceGlobalEpsgId"/>.
        /// </summary>
        public int ReferenceGlobalEpsgId { get; set; }

        /// <summary>
        /// Defines the ISO id of the reference frame, in the same format as
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.IRtk.ReferenceIsoId"/>.
        /// </summary>
        public int ReferenceISOId { get; set; }

        /// <summary>
        /// Defines the epoch, in year (and fractional year), of the reference frame, in the same format as
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.Rtk.Coordinates.ReferenceEpoch"/>.
        /// </summary>
        public double ReferenceEpoch { get; set; }
    }

    /// <summary>
    /// Parameters of a <see cref="Coordinate"/> transformation.
    /// All horizontal coordinate usage in this context is assumed to be Latitude Longitude.
    /// </summary>
    public class TransformationParameters
    {
        /// <summary>
        /// Source reference frame
        /// </summary>
        public ReferenceSystemParams Source { get; set; }

        /// <summary>
        /// Source global reference frame
        /// </summary>
        public ReferenceSystemParams SourceGlobal { get; set; }

        /// <summary>
        /// Target reference frame
        /// </summary>
        public ReferenceSystemParams Target { get; set; }

        /// <summary>
        /// The <see cref="Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate"/> the source and target coordinates reside on.
        /// </summary>
        public Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate TectonicPlate { get; set; }
    }
}
