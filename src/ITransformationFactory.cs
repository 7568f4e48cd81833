using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// Abstracts the conversion of the global datum i.e ITRS(ITRF2020,ITRF97,2008,2005) 
    /// datum to other global and local datum
    /// </summary>
    public interface ITransformationFactory
    {
        /// <summary>
        ///  Initialize parameters for transformation
        /// </summary>
        /// <param name="latitude">Initial latitude value (rad) or 0.0 if not applicable</param>
        /// <param name="longitude">Initial longitude value (rad) or <see cref="TransformationFactoryNone"/> if not applicable</param>
        /// <param name="sourceFrameID">Source reference frame ID</param>
        /// <param name="sourceEpochMode">Source epoch mode</param>
        /// <param name="userSourceEpoch">Source epoch (if mode set to user) or 0.0</param>
        /// <param name="targetFrameID">Destination reference frame ID</param>
        /// <param name="targetEpochMode">Target epoch mode</param>
        /// <param name="userTargetEpoch">Target epoch (if mode set to user) or 0.0</param>
        /// <param name="tectonicPlate">Source tectonic plate ID or <see cref="Ssi.Interfaces.Gnss.Rtk.TectonicPlate.NoLocalParams"/></param>
        /// <returns>Input boolean indicating whether spatial or geoid model is used. Float to store default epoch and calculated position epoch</returns>
        TransformationParameters Initialize(double latitude, double longitude,
                                            int sourceFrameID, ReferenceFrameEpoch sourceEpochMode, double userSourceEpoch,
                                            int targetFrameID, ReferenceFrameEpoch targetEpochMode, double userTargetEpoch,
                                            TectonicPlate tectonicPlate);
        /// <summary>
        /// Perform a conversion of Latitude,Longitude and Height between specified reference frames
        /// </summary>
        /// <param name="sourceFrameID">ISO ID of source coordinate reference frame</param>
        /// <param name="srcEpoch">Epoch of source coordinates (in years since 1950). 0.0 = no time-dependency</param>
        /// <param name="srcL">Source latitude in radians</param>
        /// <param name="srcG">Source longitude in radians</param>
        /// <param name="srcH">Source height in meters</param>
        /// <param name="gpsTime">Current GPS time in nanoseconds</param>
        /// <returns>TransformationResult</returns>
        TransformationResult Transform(
            int sourceFrameID,
            in double srcEpoch,
            in double srcL,
            in double srcG, 
            in double srcH, 
            long gpsTime);

        /// <summary>
        /// Validates if the Geoid file exists and throws exception if file does not exist
        /// </summary>
        /// <param name="value">file name</param>
        void ValidateGeoidFileExists(string value);

        /// <summary>
        /// Validate the Geoid file Extension to ensure it is of that .ggf type
        /// </summary>
        /// <param name="value">geoid model file</param>
        void ValidateGeoidFileExtension(string value);

        /// <summary>
        /// Gets the reference epoch for the specified reference frame id.
        /// </summary>
        /// <param name="referenceFrameID">Unique reference frame ID for which to retrieve the reference epoch.</param>
        /// <returns>Fractional Epoch value in years</returns>
        double GetReferenceEpoch(int referenceFrameID);

        /// <summary>
        /// Gets the GLOBAL EPSG ID for the specified reference frame id.
        /// </summary>
        /// <param name="referenceFrameID">Unique reference frame ID for which to retrieve the EPSG ID.</param>
        int GetGlobalEpsgId(int referenceFrameID);

        /// <summary>
        /// Gets the Reference Frame ID for the specified global epsg id .
        /// </summary>
        /// <param name="epsgId">Global EPSG ID.</param>
        /// <returns>returns the reference frame ID</returns>
        int GetReferenceFrameIDFromGlobalEpsgId(int epsgId);

        /// <summary>
        /// Get the reference Frame Id for the given ISO ID
        /// </summary>
        /// <param name="isoId">IsoId for which the reference frame is needed</param>
        /// <returns>reference Frameid corresponding to ISO ID</returns>
        int GetReferenceFrameIDFromISOId(int isoId);

        /// <summary>
        /// Get the Reference Name for the Reference Frame Id.
        /// </summary>
        /// <param name="referenceFrameId">RefernceFrame Id for which the reference name is required.</param>
        string GetReferenceName(int referenceFrameId);

        /// <summary>
        ///  Get the neighbouring tectonic plates for the provided position
        /// </summary>
        /// <param name="latitude">latitude in degrees</param>
        /// <param name="longitude">longitude in degrees</param>
        /// <param name="height">the height less geoid undulation</param>
        /// <returns>Array of up to 3 neighbouring <see cref="TectonicPlate"/></returns>
        IEnumerable<TectonicPlate> GetTectonicPlateNeighbours(in double latitude, in double longitude,in double height);

        /// <summary>
        /// Function to initialize the geoid transformer. This reads the geoid grid file and sets up the 
        /// transformer.
        /// </summary>
        /// <param name="geoidGridFileFullPath">The geoid grid file path</param>
        /// <returns>True for successful initialization, false otherwise.</returns>
        bool InitializeGeoidTransformer(string geoidGridFileFullPath);

        /// <summary>
        /// Gives the information whether the geoid model is WGS84 reference or ITRF Reference. 
        /// considers a geoid model as the presence of the geoid model file. 
        /// There is no check for the actual data content of the geoid model though as 
        /// ultimately the geoid model is not uploaded by the app and is always already 
        /// on the device.
        /// </summary>
        bool IsGeoidModelWGS84Based();

        /// <summary>
        /// returns the name of geoid model from E3RX 
        /// </summary>
        string GetGeoidModelName();

        /// <summary>
        /// Get the iso ID for the provided system id provided by E3TX
        /// </summary>
        /// <param name="systemId">the system ID for which the ISO id is required</param>
        /// <returns>The ISO id for the provided system id</returns>
        int GetISOId(int systemId);
    }
    /// <summary>
    /// Interface for ITransformationFactoryContainer. Used in the application classes instead of 
    /// directly accessing them from GnssTransformationFactory.
    /// </summary>
    public interface ITransformationFactoryContainer
    {
        /// <summary>
        /// Interface for ITransformationFactory type property.
        /// </summary>
        ITransformationFactory TransformationFactory { get; }
    }

    /// <summary>
    /// Represents the Transformation Result for the transformation to GNSS
    /// </summary>
    public struct TransformationResult
    {
        /// <summary>
        /// Status of the transformation calculation
        /// </summary>
        public bool success;

        /// <summary>
        /// double value to store the destination latitude in radians
        /// </summary>
        public double destL;

        /// <summary>
        /// double value to store the destination longitude in radians
        /// </summary>
        public double destG;

        /// <summary>
        /// double value to store the destination height in meters.
        /// </summary>
        public double destH;

        /// <summary>
        /// The source epoch used for calculation of transformations.
        /// </summary>
        public double sourceEpochUsed;

        /// <summary>
        /// The target epoch used for calculation of transformations.
        /// </summary>
        public double targetEpochUsed;

        /// <summary>
        /// double value to store the geoid undulation value used in geoid to elipsoidal transformations
        /// </summary>
        public double geoidUndulation;
    }
}
