using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Ssi.DriverCommon.Core;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Stubs;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Example
{
    /// <summary>
    /// Does what an application does with a driver's sensor: starts an RTK survey and positioning,
    /// lets the receiver hand in the command line's position and prints what its listener gets.
    /// </summary>
    public static class Program
    {
        /// <summary>Runs the example.</summary>
        /// <param name="args">Latitude and longitude in decimal degrees, height in metres.</param>
        /// <returns>0, or 1 when an argument is missing or not a number.</returns>
        public static int Main(string[] args)
        {
            if (args.Length != 3 || !TryParse(args[0], out double latitude) || !TryParse(args[1], out double longitude) || !TryParse(args[2], out double height))
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <latitude> <longitude> <height>");
                return 1;
            }

            // The application hands its transformation engine to the driver's sensor.
            var sensor = new ExampleSensor(new ExampleDriver(), new PlainTransformationFactory());

            var survey = sensor.GetInterface<ExampleRtkSurvey>();
            var surveySettings = new SurveySettings
            {
                LinkParameter = survey.CreateLinkParameter(LinkParameterType.SBASSatelliteSettings),
                CorrectionDataSource = survey.CreateCorrectionDataSource(CorrectionDataSourceType.SBAS),
                Features = new[] { survey.CreateRtkFeature(RtkFeatureType.SBAS) },
                DatumTransformation = survey.CreateDatumTransformation(false)
            };
            survey.EndStartSurvey(survey.BeginStartSurvey(surveySettings, null));

            var positioning = sensor.GetInterface<ExamplePositioning>();
            positioning.NewPositioningObservations += PrintObservations;
            positioning.EndStartPositioning(positioning.BeginStartPositioning(new PositioningSettings(), null));
            positioning.ReceivePosition(new Coordinates(latitude, longitude, height));
            return 0;
        }

        private static bool TryParse(string text, out double value) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

        private static void PrintObservations(object sender, PositioningObservationEventArgs e)
        {
            foreach (IObservation observation in ((ObservationContainer)e.GetObservations()).GetObservations())
                Console.WriteLine(Describe(observation));
        }

        private static string Describe(IObservation observation)
        {
            // ReferenceSourceObservation derives from ReferenceSystemObservation, so it comes first.
            return observation switch
            {
                ICoordinateObservation coordinate => "Coordinate: " + Describe(coordinate.Coordinates),
                GpsTimeObservation gpsTime => string.Format(CultureInfo.InvariantCulture,
                    "GpsTime: {0:yyyy-MM-dd HH:mm:ss}, GpsUtcOffset {1} s", gpsTime.GpsTime, gpsTime.GpsUtcOffset),
                ReferenceSourceObservation source => "ReferenceSource: " + Describe(source.Coordinates) + "; " + Describe(source.ReferenceSystem),
                ReferenceSystemObservation system => "ReferenceSystem: " + Describe(system.ReferenceSystem),
                _ => observation.GetType().Name
            };
        }

        private static string Describe(Coordinates coordinates) => string.Format(CultureInfo.InvariantCulture,
            "Latitude {0:F8}, Longitude {1:F8}, Height {2:F3}", coordinates.Latitude, coordinates.Longitude, coordinates.Height);

        private static string Describe(IReferenceSystem referenceSystem)
        {
            var system = (ReferenceSystem)referenceSystem;
            return string.Format(CultureInfo.InvariantCulture, "Id {0}, Name {1}, Epoch {2:F1}, GlobalEpsgId {3}",
                system.Id, system.Name ?? "(none)", system.Epoch, system.GlobalEpsgId);
        }
    }

    /// <summary>The example's driver; it has no licence.</summary>
    public class ExampleDriver : DriverBase
    {
        /// <summary>Constructor.</summary>
        public ExampleDriver() : base(null)
        {
        }
    }

    /// <summary>The example's sensor: it offers an RTK survey and positioning.</summary>
    public class ExampleSensor : SensorBase
    {
        /// <summary>Constructor.</summary>
        /// <param name="driver">The driver that makes the sensor.</param>
        /// <param name="transformationFactory">The application's transformation engine.</param>
        public ExampleSensor(DriverBase driver, ITransformationFactory transformationFactory) : base(driver)
        {
            AddInterface(new ExampleRtkSurvey(transformationFactory));
            AddInterface(new ExamplePositioning(this));
        }
    }

    /// <summary>
    /// An RTK survey with the SBAS link, corrections and feature, whose datum transformation goes
    /// to ITRF2014 at epoch 2000.0.
    /// </summary>
    public class ExampleRtkSurvey : SsiRtkBase
    {
        private readonly ITransformationFactory _transformationFactory;
        private SurveySettings _surveySettings;

        /// <summary>Constructor; the transformation factory is the application's engine.</summary>
        public ExampleRtkSurvey(ITransformationFactory transformationFactory)
        {
            _transformationFactory = transformationFactory;
        }

        /// <inheritdoc />
        public override SurveySettings SurveySettings => _surveySettings;

        /// <inheritdoc />
        public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes() => new[] { LinkParameterType.SBASSatelliteSettings };
        /// <inheritdoc />
        public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType) =>
            linkParameterType == LinkParameterType.SBASSatelliteSettings ? new[] { CorrectionDataSourceType.SBAS } : Array.Empty<CorrectionDataSourceType>();
        /// <inheritdoc />
        public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType) =>
            correctionDataSourceType == CorrectionDataSourceType.SBAS ? new[] { RtkFeatureType.SBAS } : Array.Empty<RtkFeatureType>();

        /// <inheritdoc />
        public override ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType) =>
            linkParameterType == LinkParameterType.SBASSatelliteSettings ? new LinkParameterSBASSatelliteSettings() : throw new NotSupportedException();
        /// <inheritdoc />
        public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType) =>
            correctionDataSourceType == CorrectionDataSourceType.SBAS ? new CorrectionDataSourceSBASSettings() : throw new NotSupportedException();
        /// <inheritdoc />
        public override IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType) =>
            rtkFeatureType == RtkFeatureType.SBAS ? new RtkFeatureSBAS() : throw new NotSupportedException();

        /// <inheritdoc />
        public override IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings)
        {
            var transformation = (DatumTransformationTimeDependent)CreateDatumTransformationInternal(useLocalSettings, _transformationFactory);
            transformation.TargetFrame = new ReferenceFrameDefinition { ReferenceFrameId = (int)ReferenceFrame.ITRF2014, ReferenceFrameEpoch = ReferenceFrameEpoch.J2000 };
            return transformation;
        }

        /// <inheritdoc />
        public override void StartSurvey(SurveySettings settings)
        {
            CheckSettings(settings);
            _surveySettings = settings;
        }

        /// <inheritdoc />
        public override IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings) => throw new NotSupportedException();
        /// <inheritdoc />
        public override void CancelStartSurvey() => throw new NotSupportedException();
        /// <inheritdoc />
        public override void EndSurvey() => throw new NotSupportedException();
        /// <inheritdoc />
        public override void DisconnectCorrectionSource(LinkParameterType linkParameterType) => throw new NotSupportedException();
    }

    /// <summary>Positioning whose receiver hands in positions through <see cref="ReceivePosition"/>.</summary>
    public class ExamplePositioning : SsiPositioningBase
    {
        /// <summary>Constructor; the sensor is the one that offers the positioning.</summary>
        public ExamplePositioning(ISensor sensor) : base(sensor)
        {
        }

        /// <summary>Hands in a position with the current GPS time, as the receiver would.</summary>
        public void ReceivePosition(Coordinates coordinates)
        {
            var container = new ObservationContainer();
            container.Add(new CoordinateObservation(coordinates));
            // GPS time runs 18 leap seconds ahead of UTC.
            container.Add(new GpsTimeObservation(DateTime.UtcNow.AddSeconds(18), 18));
            OnNewPositioningObservations(this, new PositioningObservationEventArgs(container));
        }

        /// <inheritdoc />
        public override void StartPositioning(PositioningSettings settings)
        {
            // There is no receiver to start: positions come through ReceivePosition.
        }

        /// <inheritdoc />
        public override IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes() => throw new NotSupportedException();
        /// <inheritdoc />
        public override IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType) => throw new NotSupportedException();
        /// <inheritdoc />
        public override void StopPositioning() => throw new NotSupportedException();
    }
}
