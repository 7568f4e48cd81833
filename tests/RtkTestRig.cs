/*
 * Shared fixtures for the positioning tests. TestRtk keeps the settings StartSurvey was given and
 * builds its datum transformations from a supplied factory. ShiftFactory shifts each position by
 * fixed amounts. TestPositioning records start and stop and raises observations on demand, and Rig
 * starts surveys and builds coordinate updates. Used together, a survey is started with a
 * transformation from TestRtk, whose factory is a ShiftFactory, and each Rig.Update raised through
 * TestPositioning should come out shifted by the factory's constants.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    /// <summary>An RTK driver whose survey settings are the ones StartSurvey was given.</summary>
    public class TestRtk : SsiRtkBase
    {
        /// <summary>
        /// Factory handed to every datum transformation and vertical adjustment this driver
        /// creates.
        /// </summary>
        private readonly ITransformationFactory _factory;
        /// <summary>
        /// Null until StartSurvey runs; SurveySettings reads it directly.
        /// </summary>
        private SurveySettings _settings;

        public TestRtk(ITransformationFactory factory)
        {
            _factory = factory;
        }

        public override SurveySettings SurveySettings => _settings;

        public override void StartSurvey(SurveySettings settings) => _settings = settings;

        /// <summary>
        /// useLocalSettings is passed through to the base together with the stored factory.
        /// </summary>
        public override IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings)
            => CreateDatumTransformationInternal(useLocalSettings, _factory);

        public override IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings)
            => CreateVerticalAdjustmentInternal(useLocalSettings, _factory);

        public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes() => throw new NotImplementedException();
        public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType) => throw new NotImplementedException();
        public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType) => throw new NotImplementedException();
        public override ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType) => throw new NotImplementedException();
        public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType) => throw new NotImplementedException();
        public override IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType) => throw new NotImplementedException();
        public override void CancelStartSurvey() => throw new NotImplementedException();
        public override void EndSurvey() => throw new NotImplementedException();
        public override void DisconnectCorrectionSource(LinkParameterType linkParameterType) => throw new NotImplementedException();
    }

    /// <summary>A transformation factory that shifts every position by a known amount.</summary>
    public class ShiftFactory : ITransformationFactory
    {
        /// <summary>
        /// Added to latitude and longitude after conversion to radians in Transform; 0.5 degrees is
        /// about 0.0087266 radians.
        /// </summary>
        public const double ShiftDegrees = 0.5;
        /// <summary>
        /// Added to height as is, with no unit conversion, so 500 becomes 510.
        /// </summary>
        public const double ShiftHeight = 10;
        /// <summary>
        /// Reported back as the epochs used by every transform, whatever epoch was passed in.
        /// </summary>
        public const double SourceEpochUsed = 2020.0;
        public const double TargetEpochUsed = 2024.5;

        /// <summary>
        /// Initialize stores its inputs here so a test can check what the base passed. The frame
        /// ids hold int.MinValue until Initialize runs.
        /// </summary>
        public double InitLatitude, InitLongitude;
        public int SourceFrameId = int.MinValue, TargetFrameId = int.MinValue;
        /// <summary>
        /// Last GPS time passed to Transform.
        /// </summary>
        public long GpsTime;

        /// <summary>
        /// Records the position and frame ids and returns parameters carrying only the two frame
        /// ids. Epoch modes, user epochs and the tectonic plate are ignored.
        /// </summary>
        public TransformationParameters Initialize(double latitude, double longitude,
            int sourceFrameID, ReferenceFrameEpoch sourceEpochMode, double userSourceEpoch,
            int targetFrameID, ReferenceFrameEpoch targetEpochMode, double userTargetEpoch,
            TectonicPlate tectonicPlate)
        {
            InitLatitude = latitude;
            InitLongitude = longitude;
            SourceFrameId = sourceFrameID;
            TargetFrameId = targetFrameID;
            return new TransformationParameters
            {
                Source = new ReferenceSystemParams { ReferenceFrameId = sourceFrameID },
                Target = new ReferenceSystemParams { ReferenceFrameId = targetFrameID },
            };
        }

        /// <summary>
        /// Always succeeds and ignores the frame id and epoch, so every input gets the same shift;
        /// for example, srcH 500 gives destH 510.
        /// </summary>
        public TransformationResult Transform(int sourceFrameID, in double srcEpoch, in double srcL, in double srcG, in double srcH, long gpsTime)
        {
            GpsTime = gpsTime;
            double shift = ShiftDegrees * Math.PI / 180;
            return new TransformationResult
            {
                success = true,
                destL = srcL + shift,
                destG = srcG + shift,
                destH = srcH + ShiftHeight,
                sourceEpochUsed = SourceEpochUsed,
                targetEpochUsed = TargetEpochUsed,
            };
        }

        /// <summary>
        /// Derived from the id so a test can predict them: id 5 gives the name Frame5 and EPSG id
        /// 1005.
        /// </summary>
        public string GetReferenceName(int referenceFrameId) => "Frame" + referenceFrameId;
        public int GetGlobalEpsgId(int referenceFrameID) => 1000 + referenceFrameID;
        public string GetGeoidModelName() => "TestGeoid";
        /// <summary>
        /// Reports success without reading any file.
        /// </summary>
        public bool InitializeGeoidTransformer(string geoidGridFileFullPath) => true;

        public void ValidateGeoidFileExists(string value) => throw new NotSupportedException();
        public void ValidateGeoidFileExtension(string value) => throw new NotSupportedException();
        public double GetReferenceEpoch(int referenceFrameID) => throw new NotSupportedException();
        public int GetReferenceFrameIDFromGlobalEpsgId(int epsgId) => throw new NotSupportedException();
        public int GetReferenceFrameIDFromISOId(int isoId) => throw new NotSupportedException();
        public IEnumerable<TectonicPlate> GetTectonicPlateNeighbours(in double latitude, in double longitude, in double height) => throw new NotSupportedException();
        public bool IsGeoidModelWGS84Based() => throw new NotSupportedException();
        public int GetISOId(int systemId) => throw new NotSupportedException();
    }

    /// <summary>A positioning driver that records its settings and raises the observations it is given.</summary>
    public class TestPositioning : SsiPositioningBase
    {
        public PositioningSettings StartedWith;
        public bool Stopped;
        public Exception StartFails;

        public TestPositioning(ISensor sensor) : base(sensor)
        {
        }

        public override void StartPositioning(PositioningSettings settings)
        {
            // Throwing before StartedWith is set leaves StartedWith null after a failed start.
            if (StartFails != null)
            {
                throw StartFails;
            }
            StartedWith = settings;
        }

        /// <summary>
        /// Only flags the stop, so a test can assert that it happened.
        /// </summary>
        public override void StopPositioning() => Stopped = true;

        /// <summary>
        /// Raises with this driver as the sender, as the driver would for a real update.
        /// </summary>
        public void Raise(ObservationContainer observations)
            => OnNewPositioningObservations(this, new PositioningObservationEventArgs(observations));

        public override IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes() => throw new NotImplementedException();
        public override IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType) => throw new NotImplementedException();
    }

    public static class Rig
    {
        /// <summary>
        /// Fixed UTC time for every update, so repeated updates carry the same GPS time.
        /// </summary>
        public static readonly DateTime GpsTime = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc);

        /// <summary>Starts a survey through Begin/End, as an application would.</summary>
        public static void StartSurvey(TestRtk rtk, SurveySettings settings)
        {
            rtk.EndStartSurvey(rtk.BeginStartSurvey(settings, null, null));
        }

        /// <summary>
        /// Builds an update holding a coordinate observation from the arguments and a GPS time
        /// observation at GpsTime.
        /// </summary>
        public static ObservationContainer Update(double latitude, double longitude, double height)
        {
            return new ObservationContainer(new IObservation[]
            {
                new CoordinateObservation(new Coordinates(latitude, longitude, height)),
                new GpsTimeObservation(GpsTime, 18),
            });
        }
    }
}
