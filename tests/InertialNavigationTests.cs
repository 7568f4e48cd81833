/*
 * Runs every Begin/End pair of the inertial-navigation base against a stub driver and checks that
 * each pair reaches the matching override. The stub records void calls into Calls in order and
 * returns preset objects from its getters. The test then compares both the results and the call
 * sequence at the end.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.InertialNavigation;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.InertialNavigation;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class InertialNavigationTests
    {
        /// <summary>
        /// Getters return Mode, CalibrationAge and Imu as set by the test. Setters and streaming
        /// calls only log a name or a name-and-argument tuple.
        /// </summary>
        private class InertialNavigation : SsiInertialNavigationBase
        {
            public readonly List<object> Calls = new List<object>();
            public InertialNavigationMode Mode;
            public CalibrationAgeInformation CalibrationAge;
            public ImuData Imu;

            public override InertialNavigationMode GetInertialNavigationMode() => Mode;
            public override void SetInertialNavigationMode(InertialNavigationMode mode) => Calls.Add(("SetInertialNavigationMode", mode));
            public override CalibrationAgeInformation GetCalibrationAgeInformation() => CalibrationAge;
            public override void SetCalibrationAgeLimit(int calibrationAgeLimit) => Calls.Add(("SetCalibrationAgeLimit", calibrationAgeLimit));
            public override ImuData GetImuData() => Imu;
            public override void StartStreamingImuData() => Calls.Add("StartStreamingImuData");
            public override void StopStreamingImuData() => Calls.Add("StopStreamingImuData");
            public override IEnumerable<InertialNavigationMode> ListSupportedInertialNavigationModes() => throw new NotImplementedException();
        }

        [Fact]
        public void BeginEndCalls_RunTheDriver()
        {
            // Mode is 2 while the setter below is given 3, so the getter result cannot be mistaken
            // for the value sent to the setter.
            var ins = new InertialNavigation { Mode = (InertialNavigationMode)2, CalibrationAge = new CalibrationAgeInformation(), Imu = new ImuData() };

            Assert.Equal((InertialNavigationMode)2, ins.EndGetInertialNavigationMode(ins.BeginGetInertialNavigationMode(null, null)));
            ins.EndSetInertialNavigationMode(ins.BeginSetInertialNavigationMode((InertialNavigationMode)3, null, null));
            Assert.Same(ins.CalibrationAge, ins.EndGetCalibrationAgeInformation(ins.BeginGetCalibrationAgeInformation(null, null)));
            ins.EndSetCalibrationAgeLimit(ins.BeginSetCalibrationAgeLimit(30, null, null));
            Assert.Same(ins.Imu, ins.EndGetImuData(ins.BeginGetImuData(null, null)));
            ins.EndStartStreamingImuData(ins.BeginStartStreamingImuData(null, null));
            ins.EndStopStreamingImuData(ins.BeginStopStreamingImuData(null, null));

            // Getters add nothing to Calls, so only the four void calls appear, in the order their
            // pairs ran.
            Assert.Equal(new object[] { ("SetInertialNavigationMode", (InertialNavigationMode)3), ("SetCalibrationAgeLimit", 30), "StartStreamingImuData", "StopStreamingImuData" }, ins.Calls);
        }
    }
}
