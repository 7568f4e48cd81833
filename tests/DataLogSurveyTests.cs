/*
 * Tests the survey data-log base. Its Begin/End pairs must call the overridden StartSurvey and
 * EndSurvey in order. IsSupported must answer from the session-type and parameter lists the driver
 * reports. CreateLogParameter must map each parameter type to its own class, with the diagnostic
 * parameter's defaults.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class DataLogSurveyTests
    {
        /// <summary>
        /// A stub that records each call in order and returns the preset Session from StartSurvey;
        /// it supports only static single logging, with the log file as its only parameter.
        /// </summary>
        private class Survey : SsiDataLogSurveyBase
        {
            public readonly List<object> Calls = new List<object>();
            public ISurveyLogSession Session;

            public override ISurveyLogSession RunningSurveyLogSession { get; set; }
            public override LogSettings CurrentLogSettings { get; set; }
            public override double LogInterval { get; protected set; }
            public override bool IsLoggingActive { get; protected set; }
            public override SurveyMotionState CurrentSurveyMotionState { get; protected set; }

            public override ISurveyLogSession StartSurvey(LogSettings logSettings)
            {
                // Kept as a tuple, so the assertion checks the call name together with the
                // settings object passed in through BeginStartSurvey.
                Calls.Add(("StartSurvey", logSettings));
                return Session;
            }

            public override void EndSurvey() => Calls.Add("EndSurvey");

            public override IEnumerable<SurveyLogSessionType> ListSupportedSessionTypes() =>
                new[] { SurveyLogSessionType.StaticSingleLogging };

            /// <summary>
            /// Any other session type gets an empty list, which IsSupported must read as no
            /// parameter being supported.
            /// </summary>
            public override IEnumerable<LogParameterType> ListSupportedSurveyLogParameters(SurveyLogSessionType surveyLogSessionType) =>
                surveyLogSessionType == SurveyLogSessionType.StaticSingleLogging ? new LogParameterType[] { LogParameterType.LogFile } : new LogParameterType[0];
        }

        [Fact]
        public void StartAndEndSurvey_RunTheDriver_AndIsSupportedFollowsItsLists()
        {
            var survey = new Survey { Session = new SurveyLogSessionTests.StaticSession() };
            var settings = new LogSettings();

            Assert.Same(survey.Session, survey.EndStartSurvey(survey.BeginStartSurvey(settings, null, null)));
            survey.EndEndSurvey(survey.BeginEndSurvey(null, null));

            // Order matters here: the start call must be recorded before the end call.
            Assert.Equal(new object[] { ("StartSurvey", settings), "EndSurvey" }, survey.Calls);
            Assert.True(survey.IsSupported(SurveyLogSessionType.StaticSingleLogging));
            // FastStatic is missing from the session list, so it is unsupported with or without a
            // parameter, even with LogFile, which the static type does support.
            Assert.False(survey.IsSupported(SurveyLogSessionType.FastStatic));
            Assert.True(survey.IsSupported(SurveyLogSessionType.StaticSingleLogging, LogParameterType.LogFile));
            Assert.False(survey.IsSupported(SurveyLogSessionType.StaticSingleLogging, LogParameterType.LogPointName));
            Assert.False(survey.IsSupported(SurveyLogSessionType.FastStatic, LogParameterType.LogFile));
        }

        [Fact]
        public void CreateLogParameter_GivesTheClassOfEachType_AndNullForAnOtherType()
        {
            var survey = new Survey();

            Assert.IsType<LogFileParameter>(survey.CreateLogParameter(LogParameterType.LogFile));
            Assert.IsType<LogAntennaHeightParameter>(survey.CreateLogParameter(LogParameterType.LogAntennaHeight));
            Assert.IsType<LogDurationParameter>(survey.CreateLogParameter(LogParameterType.LogDuration));
            Assert.IsType<LogPointCodeParameter>(survey.CreateLogParameter(LogParameterType.LogPointCode));
            Assert.IsType<LogPointNameParameter>(survey.CreateLogParameter(LogParameterType.LogPointName));
            Assert.IsType<LogIntervalParameter>(survey.CreateLogParameter(LogParameterType.LogInterval));
            Assert.IsType<LogStartTimeParameter>(survey.CreateLogParameter(LogParameterType.LogStartTime));
            Assert.IsType<LogFastStaticTimeParameter>(survey.CreateLogParameter(LogParameterType.LogFastStaticTime));
            // A new diagnostic parameter is expected to have diagnostics and corrections off and a
            // position interval of 60.
            var diagnostic = Assert.IsType<LogDiagnosticParameter>(survey.CreateLogParameter(LogParameterType.LogDiagnostic));
            Assert.False(diagnostic.Diagnostics);
            Assert.False(diagnostic.Corrections);
            Assert.Equal(60, diagnostic.PositionInterval);
            // LogPPA has no class in the mapping, so the result is null rather than an exception.
            Assert.Null(survey.CreateLogParameter(LogParameterType.LogPPA));
        }
    }
}
