/*
 * Tests how positioning observations raised during an RTK survey pass through the survey's datum
 * transformation and vertical adjustment before they reach a listener. Each test builds an rtk
 * interface over a ShiftFactory and starts a survey with the given settings. It then raises one
 * update at latitude 47, longitude 8 and height 500. Finally it inspects both the container the
 * listener got and the values the factory was called with.
 */
using System;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class CoordinateTransformationTests
    {
        /// <summary>
        /// Degrees-to-radians factor, because the factory is expected to get latitude and longitude
        /// in radians.
        /// </summary>
        private const double Rad = Math.PI / 180;

        /// <summary>
        /// The listener is attached after the survey starts and before Raise, so received holds
        /// that single update's container, or null if none arrives.
        /// </summary>
        private static ObservationContainer RaiseDuringSurvey(ShiftFactory factory, Func<TestRtk, SurveySettings> settings)
        {
            var rtk = new TestRtk(factory);
            var positioning = new TestPositioning(new TestSensor().Offer(rtk));
            Rig.StartSurvey(rtk, settings(rtk));
            ObservationContainer received = null;
            positioning.NewPositioningObservations += (s, e) => received = (ObservationContainer)e.GetObservations();
            positioning.Raise(Rig.Update(47, 8, 500));
            return received;
        }

        [Fact]
        public void DatumTransformationGivesTheListenerTheFactoryCoordinatesAndReferenceSystems()
        {
            var factory = new ShiftFactory();

            var received = RaiseDuringSurvey(factory, rtk =>
            {
                var datum = (DatumTransformationTimeDependent)rtk.CreateDatumTransformation(false);
                datum.SourceFrame = new ReferenceFrameDefinition { ReferenceFrameId = 3 };
                datum.TargetFrame = new ReferenceFrameDefinition { ReferenceFrameId = 7 };
                return new SurveySettings { DatumTransformation = datum };
            });

            Assert.Equal(47 * Rad, factory.InitLatitude, 12);
            Assert.Equal(8 * Rad, factory.InitLongitude, 12);
            // GPS time is expected in nanoseconds since the GPS epoch: one tick is 100 ns, hence
            // Ticks * 100.
            Assert.Equal((Rig.GpsTime - new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc)).Ticks * 100, factory.GpsTime);
            var coordinates = received.GetObservation(ObservationType.Coordinate).Coordinates;
            // The coordinate observation holds the factory's output, moved by its fixed offsets,
            // while the reference source observation below keeps the untransformed latitude 47.
            Assert.Equal(47 + ShiftFactory.ShiftDegrees, coordinates.Latitude, 9);
            Assert.Equal(8 + ShiftFactory.ShiftDegrees, coordinates.Longitude, 9);
            Assert.Equal(500 + ShiftFactory.ShiftHeight, coordinates.Height, 9);
            var target = (ReferenceSystem)((ReferenceSystemObservation)received.GetObservation(ObservationType.ReferenceSystem)).ReferenceSystem;
            Assert.Equal((7, "Frame7", ShiftFactory.TargetEpochUsed), (target.Id, target.Name, target.Epoch));
            var source = (ReferenceSourceObservation)received.GetObservation(ObservationType.ReferenceSource);
            var sourceSystem = (ReferenceSystem)source.ReferenceSystem;
            Assert.Equal((3, ShiftFactory.SourceEpochUsed, 47.0), (sourceSystem.Id, sourceSystem.Epoch, source.Coordinates.Latitude));
            // Exactly one coordinate observation remains, so the transformed one replaces the
            // raised one instead of being added beside it.
            Assert.Single(received.GetObservations(), o => o.ObservationType == ObservationType.Coordinate);
        }

        [Fact]
        public void VerticalAdjustmentAloneTransformsFromFrameMinusOneToFrameMinusOne()
        {
            var factory = new ShiftFactory();

            var received = RaiseDuringSurvey(factory, rtk =>
            {
                var vertical = rtk.CreateVerticalAdjustment(false);
                ((DatumTransformationTimeDependent)vertical).GeoidGridFileFullPath = "geoid.ggf";
                return new SurveySettings { VerticalAdjustment = vertical };
            });

            // With only a vertical adjustment, the factory is called with -1 as both source and
            // target frame, yet the height is still shifted and a geoid undulation observation is
            // added.
            Assert.Equal((-1, -1), (factory.SourceFrameId, factory.TargetFrameId));
            Assert.Equal(500 + ShiftFactory.ShiftHeight, received.GetObservation(ObservationType.Coordinate).Coordinates.Height, 9);
            Assert.True(received.HasObservation(ObservationType.GeoidUndulation));
        }

        [Fact]
        public void WithoutTransformationTheContainerIsUntouchedAndMergeKeepsOnePerType()
        {
            var factory = new ShiftFactory();

            var received = RaiseDuringSurvey(factory, rtk => new SurveySettings());

            // The factory's source frame stays int.MinValue when the settings carry neither
            // transformation, and the container keeps its two raised observations unchanged.
            Assert.Equal(int.MinValue, factory.SourceFrameId);
            Assert.Equal(2, received.GetObservations().Count());
            Assert.Equal(47, received.GetObservation(ObservationType.Coordinate).Coordinates.Latitude);

            // Merge replaces the observation of the same type instead of adding one, so the count
            // stays two and the new coordinate comes back by reference.
            var newer = new CoordinateObservation(new Coordinates(1, 2, 3));
            received.Merge(new IObservation[] { newer });
            Assert.Same(newer, received.GetObservation(ObservationType.Coordinate));
            Assert.Equal(2, received.GetObservations().Count());
        }
    }
}
