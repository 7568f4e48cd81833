/*
 * Exercises the asynchronous wrappers and change events of the two electronic-bubble driver bases
 * through small subclasses that record calls. Each subclass fills the abstract driver methods with
 * stubs that either log a call into Calls or hand back a preset object. A test can then run a
 * Begin/End pair and check both the result and the order of calls. The first base is expected to
 * raise its state event only when the reported state differs from the current one. The beta base
 * is expected to raise its streaming event on every set, even with an unchanged value.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.ElectronicBubble;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class ElectronicBubbleTests
    {
        /// <summary>
        /// Stub driver: every void override appends one entry to Calls, either a bare name or a
        /// name with its argument as a tuple. The getters hand back whatever Tilt and
        /// CalibrationAge hold, so Assert.Same can prove that End returns the driver's own object.
        /// </summary>
        private class Bubble : SsiElectronicBubbleBase
        {
            public readonly List<object> Calls = new List<object>();
            public TiltValues Tilt;
            public CalibrationAgeInformation CalibrationAge;

            /// <summary>
            /// Starts in state 0, which is why reporting state 0 first raises no event in the state
            /// test.
            /// </summary>
            public Bubble() : base((MotionSensorState)0)
            {
            }

            /// <summary>
            /// Expose the protected raise methods so tests can act as the driver reporting new
            /// readings.
            /// </summary>
            public void Report(MotionSensorState state) => OnElectronicBubbleStateChanged(state);
            public void Report(TiltValues tiltValues) => OnTiltValuesChanged(tiltValues);

            public override TiltValues GetTiltValues() => Tilt;
            public override void StartStreamingTiltValues() => Calls.Add("StartStreamingTiltValues");
            public override void StartStreamingTiltValues(PositionRate tiltRate) => Calls.Add(("StartStreamingTiltValues", tiltRate));
            public override void StopStreamingTiltValues() => Calls.Add("StopStreamingTiltValues");
            public override CalibrationAgeInformation GetCalibrationAgeInformation() => CalibrationAge;
            public override void SetCalibrationAgeLimit(int calibrationAgeLimit) => Calls.Add(("SetCalibrationAgeLimit", calibrationAgeLimit));
        }

        [Fact]
        public void BeginEndCalls_RunTheDriver()
        {
            var bubble = new Bubble { Tilt = new TiltValues(), CalibrationAge = new CalibrationAgeInformation() };

            // Callback and state are null because the result is read straight from End.
            // Assert.Same checks that End returns the very object the getter gave, not a copy.
            Assert.Same(bubble.Tilt, bubble.EndGetTiltValues(bubble.BeginGetTiltValues(null, null)));
            bubble.EndStartStreamingTiltValues(bubble.BeginStartStreamingTiltValues(null, null));
            // The rate overload must reach the driver with its argument, which shows up as the
            // tuple in the expected list.
            bubble.EndStartStreamingTiltValues(bubble.BeginStartStreamingTiltValues((PositionRate)2, null, null));
            bubble.EndStopStreamingTiltValues(bubble.BeginStopStreamingTiltValues(null, null));
            Assert.Same(bubble.CalibrationAge, bubble.EndGetCalibrationAgeInformation(bubble.BeginGetCalibrationAgeInformation(null, null)));
            bubble.EndSetCalibrationAgeLimit(bubble.BeginSetCalibrationAgeLimit(30, null, null));

            Assert.Equal(new object[] { "StartStreamingTiltValues", ("StartStreamingTiltValues", (PositionRate)2), "StopStreamingTiltValues", ("SetCalibrationAgeLimit", 30) }, bubble.Calls);
        }

        [Fact]
        public void StateChangeIsRaisedOncePerRealChange_AndTiltValuesReachTheListener()
        {
            var bubble = new Bubble();
            var states = new List<MotionSensorState>();
            TiltValues received = null;
            bubble.ElectronicBubbleStateChanged += (s, e) => states.Add(e.MotionSensorState);
            bubble.TiltValuesChanged += (s, e) => received = e.TiltValues;
            var tilt = new TiltValues();

            // Trace from initial state 0: reporting 0 is no change, 1 raises, the repeated 1
            // raises nothing and 0 raises again. Listeners therefore see exactly [1, 0], and the
            // property ends at 0.
            bubble.Report((MotionSensorState)0);
            bubble.Report((MotionSensorState)1);
            bubble.Report((MotionSensorState)1);
            bubble.Report((MotionSensorState)0);
            bubble.Report(tilt);

            Assert.Equal(new[] { (MotionSensorState)1, (MotionSensorState)0 }, states);
            Assert.Equal((MotionSensorState)0, bubble.ElectronicBubbleState);
            Assert.Same(tilt, received);
        }
    }

    public class ElectronicBubbleBetaTests
    {
        /// <summary>
        /// Same recording stub as above, but for the beta base, whose streaming rate overload takes
        /// TiltRate and which has a StreamingState the driver sets.
        /// </summary>
        private class Bubble : SsiElectronicBubbleBetaBase
        {
            public readonly List<object> Calls = new List<object>();
            public TiltValues Tilt;
            public CalibrationAgeInformation CalibrationAge;

            public Bubble() : base((ElectronicBubbleState)0)
            {
            }

            /// <summary>
            /// Lets the test set StreamingState from inside the driver, as a driver would on a
            /// change.
            /// </summary>
            public void SetStreamingState(StreamingState state) => StreamingState = state;

            public override TiltValues GetTiltValues() => Tilt;
            public override void StartStreamingTiltValues() => Calls.Add("StartStreamingTiltValues");
            public override void StartStreamingTiltValues(TiltRate tiltRate) => Calls.Add(("StartStreamingTiltValues", tiltRate));
            public override void StopStreamingTiltValues() => Calls.Add("StopStreamingTiltValues");
            public override CalibrationAgeInformation GetCalibrationAgeInformation() => CalibrationAge;
            public override void SetCalibrationAgeLimit(int calibrationAgeLimit) => Calls.Add(("SetCalibrationAgeLimit", calibrationAgeLimit));
        }

        [Fact]
        public void BeginEndCalls_RunTheDriver_WithTiltRate()
        {
            var bubble = new Bubble { Tilt = new TiltValues(), CalibrationAge = new CalibrationAgeInformation() };

            Assert.Same(bubble.Tilt, bubble.EndGetTiltValues(bubble.BeginGetTiltValues(null, null)));
            bubble.EndStartStreamingTiltValues(bubble.BeginStartStreamingTiltValues(null, null));
            bubble.EndStartStreamingTiltValues(bubble.BeginStartStreamingTiltValues((TiltRate)2, null, null));
            bubble.EndStopStreamingTiltValues(bubble.BeginStopStreamingTiltValues(null, null));
            Assert.Same(bubble.CalibrationAge, bubble.EndGetCalibrationAgeInformation(bubble.BeginGetCalibrationAgeInformation(null, null)));
            bubble.EndSetCalibrationAgeLimit(bubble.BeginSetCalibrationAgeLimit(30, null, null));

            Assert.Equal(new object[] { "StartStreamingTiltValues", ("StartStreamingTiltValues", (TiltRate)2), "StopStreamingTiltValues", ("SetCalibrationAgeLimit", 30) }, bubble.Calls);
        }

        [Fact]
        public void StreamingState_RaisesOnEverySet()
        {
            var bubble = new Bubble();
            var states = new List<StreamingState>();
            bubble.StreamingStateChanged += (s, e) => states.Add(e.StreamingState);

            // Setting Stopped twice must raise twice. Unlike the bubble state above, the streaming
            // state event is expected to fire with no comparison against the current value.
            bubble.SetStreamingState(StreamingState.Stopped);
            bubble.SetStreamingState(StreamingState.Stopped);

            Assert.Equal(new[] { StreamingState.Stopped, StreamingState.Stopped }, states);
            Assert.Equal(StreamingState.Stopped, bubble.StreamingState);
        }
    }
}
