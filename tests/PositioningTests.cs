/*
 * Drives the positioning base through a stub driver linked to an RTK stub whose datum
 * transformation shifts every position by a known amount. The first test starts a survey with that
 * transformation, then starts positioning with a callback and raises one coordinate update. It
 * expects listeners to get the shifted coordinates plus a reference-system observation. The second
 * test checks that a driver exception comes out of the Begin/End pair and that a listener
 * exception is traced rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class PositioningTests
    {
        [Fact]
        public void StartAndStopRunTheDriverAndTransformedObservationsReachTheListener()
        {
            var rtk = new TestRtk(new ShiftFactory());
            var sensor = new TestSensor().Offer(rtk);
            var positioning = new TestPositioning(sensor);
            Rig.StartSurvey(rtk, new SurveySettings { DatumTransformation = rtk.CreateDatumTransformation(false) });
            var settings = new PositioningSettings();
            ObservationContainer received = null;
            positioning.NewPositioningObservations += (s, e) => received = (ObservationContainer)e.GetObservations();

            // The start callback calls End itself and signals the event. The wait fails the test
            // if that has not happened within five seconds.
            var started = new System.Threading.ManualResetEventSlim();
            object startState = null;
            positioning.BeginStartPositioning(settings, ar =>
            {
                positioning.EndStartPositioning(ar);
                startState = ar.AsyncState;
                started.Set();
            }, "state");
            Assert.True(started.Wait(5000));
            positioning.Raise(Rig.Update(47, 8, 500));
            positioning.EndStopPositioning(positioning.BeginStopPositioning(null, null));

            Assert.Equal("state", startState);
            Assert.Same(settings, positioning.StartedWith);
            Assert.True(positioning.Stopped);
            var coordinates = received.GetObservation(ObservationType.Coordinate).Coordinates;
            // ShiftFactory adds 0.5 degrees expressed in radians, so getting 47 + 0.5 = 47.5 in
            // degrees means the coordinates reach Transform in radians and come back in degrees.
            // The height is added as is, so 500 becomes 510.
            Assert.Equal(47 + ShiftFactory.ShiftDegrees, coordinates.Latitude, 9);
            Assert.Equal(8 + ShiftFactory.ShiftDegrees, coordinates.Longitude, 9);
            Assert.Equal(500 + ShiftFactory.ShiftHeight, coordinates.Height, 9);
            Assert.True(received.HasObservation(ObservationType.ReferenceSystem));
        }

        [Fact]
        public void DriverExceptionComesOutOfEndAndListenerExceptionIsLogged()
        {
            var sensor = new TestSensor();
            var positioning = new TestPositioning(sensor) { StartFails = new TimeoutException("no receiver") };

            // The driver's TimeoutException must surface from the Begin/End pair with its own
            // type, not wrapped in another exception.
            Assert.Throws<TimeoutException>(() =>
                positioning.EndStartPositioning(positioning.BeginStartPositioning(new PositioningSettings(), null, null)));

            positioning.NewPositioningObservations += (s, e) => throw new InvalidOperationException("listener broke");
            var log = new LineCollector();
            // The collector is removed in finally so it does not keep catching trace output from
            // later tests.
            Trace.Listeners.Add(log);
            try
            {
                positioning.Raise(Rig.Update(47, 8, 500));
            }
            finally
            {
                Trace.Listeners.Remove(log);
            }

            Assert.Contains("Error: SsiPositioningBase: OnNewPositioningObservations get exception: listener broke", log.Lines);
        }

        private class LineCollector : TraceListener
        {
            public readonly List<string> Lines = new List<string>();

            /// <summary>
            /// Partial writes become separate entries, and the lock keeps concurrent trace calls
            /// from corrupting the list.
            /// </summary>
            public override void Write(string message) => WriteLine(message);

            public override void WriteLine(string message)
            {
                lock (Lines)
                {
                    Lines.Add(message);
                }
            }
        }
    }
}
