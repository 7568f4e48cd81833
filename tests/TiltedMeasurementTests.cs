/*
 * Tests the tilted-measurement base through a stub that records start and stop and exposes the
 * protected streaming-state setter and observation hook. A sensor offering an RTK interface is
 * built, a survey is started on it with a datum transformation, and the stub then raises a raw
 * observation. The test expects that observation to reach subscribers with a shifted latitude and
 * a reference-system entry. It also expects a state change to be raised once, only from the
 * explicit setter.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class TiltedMeasurementTests
    {
        private class TestTilted : SsiTiltedMeasurementBase
        {
            public readonly List<string> Calls = new List<string>();

            public TestTilted(ISensor sensor) : base(sensor)
            {
            }

            public override void StartPositioning() => Calls.Add("start");

            public override void StopPositioning() => Calls.Add("stop");

            public override TiltSensorCalibrationState GetTiltSensorCalibrationState() => throw new NotImplementedException();

            /// <summary>
            /// Setting CurrentStreamingState through the base raises StreamingStateChanged, which
            /// the test collects.
            /// </summary>
            public void SetState(StreamingState state) => CurrentStreamingState = state;

            public void Raise(ObservationContainer observations)
                => OnNewPositioningObservations(this, new PositioningObservationEventArgs(observations));
        }

        [Fact]
        public void StartStopRunTheDriverObservationsArriveTransformedAndStateChangesAreRaised()
        {
            var rtk = new TestRtk(new ShiftFactory());
            // The tilted stub reaches the RTK interface only through the sensor it is given.
            var tilted = new TestTilted(new TestSensor().Offer(rtk));
            Rig.StartSurvey(rtk, new SurveySettings { DatumTransformation = rtk.CreateDatumTransformation(false) });
            ObservationContainer received = null;
            tilted.NewPositioningObservations += (s, e) => received = (ObservationContainer)e.GetObservations();
            var states = new List<StreamingState>();
            tilted.StreamingStateChanged += (s, e) => states.Add(e.StreamingState);

            tilted.EndStartPositioning(tilted.BeginStartPositioning(null, null));
            tilted.Raise(Rig.Update(47, 8, 500));
            tilted.SetState(StreamingState.NotAvailable);
            tilted.EndStopPositioning(tilted.BeginStopPositioning(null, null));

            Assert.Equal(new[] { "start", "stop" }, tilted.Calls);
            // Raw latitude 47 must arrive as 47 plus ShiftFactory.ShiftDegrees, to 9 decimal
            // places. The test therefore expects the base to apply the survey's transformation
            // before raising the event.
            Assert.Equal(47 + ShiftFactory.ShiftDegrees, received.GetObservation(ObservationType.Coordinate).Coordinates.Latitude, 9);
            Assert.True(received.HasObservation(ObservationType.ReferenceSystem));
            // Only the explicit NotAvailable change is seen, so starting and stopping raise no
            // state change.
            Assert.Equal(new[] { StreamingState.NotAvailable }, states);
            Assert.Equal(StreamingState.NotAvailable, tilted.CurrentStreamingState);
        }
    }
}
