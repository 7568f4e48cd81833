using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Transforms the position of an observation update from the source to the target reference
    /// frame through the application's <see cref="ITransformationFactory"/>, and applies the geoid
    /// model when a geoid grid file is set.
    /// </summary>
    public abstract class ObservationTransformation : VerticalAdjustmentBase
    {
        private const double DegreesToRadians = Math.PI / 180;

        /// <summary>
        /// The start of GPS time.
        /// </summary>
        private static readonly DateTime GpsEpoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

        private readonly ITransformationFactory _transformationFactory;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="transformationFactory">The application's transformation factory.</param>
        protected ObservationTransformation(ITransformationFactory transformationFactory)
        {
            _transformationFactory = transformationFactory;
        }

        /// <summary>
        /// The frame the receiver's positions are in.
        /// </summary>
        public ReferenceFrameDefinition SourceFrame { get; set; } = new ReferenceFrameDefinition();

        /// <summary>
        /// The frame the positions are transformed to.
        /// </summary>
        public ReferenceFrameDefinition TargetFrame { get; set; } = new ReferenceFrameDefinition();

        /// <summary>
        /// The tectonic plate the positions are on.
        /// </summary>
        public TectonicPlate TectonicPlate { get; set; }

        /// <summary>
        /// The geoid grid file; null or empty for none.
        /// </summary>
        public override string GeoidGridFileFullPath { get; set; }

        /// <summary>
        /// The name of the transformation factory's geoid model.
        /// </summary>
        public override string GetGeoidModelName()
        {
            return _transformationFactory.GetGeoidModelName();
        }

        /// <summary>
        /// Releases nothing: the transformation factory belongs to the application.
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Transforms the coordinate observation of the container.
        /// </summary>
        /// <param name="sensor">The sensor the observations come from.</param>
        /// <param name="observationContainer">The observations of one update.</param>
        /// <returns>
        /// The transformed coordinate observation, the reference system and reference source
        /// observations and, when a geoid model is used, the geoid undulation; an empty list when
        /// the container holds no coordinate observation or the transformation fails.
        /// </returns>
        public List<IObservation> TransformObservations(SensorBase sensor, ObservationContainer observationContainer)
        {
            var observations = new List<IObservation>();
            ICoordinateObservation coordinateObservation = observationContainer.GetObservation(ObservationType.Coordinate);
            if (coordinateObservation == null)
            {
                return observations;
            }

            // Without a GPS time observation the factory gets 0, the start of GPS time.
            IGpsTimeObservation gpsTimeObservation = observationContainer.GetObservation(ObservationType.GpsTime);
            long gpsTime = gpsTimeObservation == null ? 0 : (gpsTimeObservation.GpsTime - GpsEpoch).Ticks * 100;

            Coordinates source = coordinateObservation.Coordinates;
            double latitude = source.Latitude * DegreesToRadians;
            double longitude = source.Longitude * DegreesToRadians;
            TransformationParameters parameters = _transformationFactory.Initialize(latitude, longitude,
                SourceFrame.ReferenceFrameId, SourceFrame.ReferenceFrameEpoch, SourceFrame.UserEpoch,
                TargetFrame.ReferenceFrameId, TargetFrame.ReferenceFrameEpoch, TargetFrame.UserEpoch,
                TectonicPlate);

            bool useGeoid = !string.IsNullOrEmpty(GeoidGridFileFullPath)
                && _transformationFactory.InitializeGeoidTransformer(GeoidGridFileFullPath);

            TransformationResult result = _transformationFactory.Transform(parameters.Source.ReferenceISOId,
                parameters.Source.ReferenceEpoch, latitude, longitude, source.Height, gpsTime);
            if (!result.success)
            {
                return observations;
            }

            observations.Add(new CoordinateObservation(new Coordinates(result.destL / DegreesToRadians, result.destG / DegreesToRadians, result.destH)));
            int targetId = parameters.Target.ReferenceFrameId;
            observations.Add(new ReferenceSystemObservation(targetId, _transformationFactory.GetReferenceName(targetId),
                result.targetEpochUsed, _transformationFactory.GetGlobalEpsgId(targetId), parameters.Target.ReferenceISOId,
                parameters.TectonicPlate));
            int sourceId = parameters.Source.ReferenceFrameId;
            observations.Add(new ReferenceSourceObservation(source, sourceId, _transformationFactory.GetReferenceName(sourceId),
                result.sourceEpochUsed, _transformationFactory.GetGlobalEpsgId(sourceId), parameters.Source.ReferenceISOId,
                parameters.TectonicPlate));
            if (useGeoid)
            {
                observations.Add(new GeoidUndulationObservation(result.geoidUndulation, _transformationFactory.GetGeoidModelName()));
            }
            return observations;
        }
    }
}
