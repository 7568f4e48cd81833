/*
 * Tests the survey log session bases through minimal subclasses. One test calls the info-update
 * hook directly and checks the raised event. The sender must be the session, and the container it
 * carries must find each supplied info object by its logging type, answering false or null for a
 * type that was not supplied. The other test drives the fast-static measurement Begin/End pairs
 * against a recording stub. It then checks that each base class reports its own session type
 * without the subclass overriding it.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class SurveyLogSessionTests
    {
        internal class StaticSession : StaticSingleSurveyLogSessionBase
        {
            /// <summary>
            /// Settable auto-properties satisfy the abstract members without adding any logic.
            /// </summary>
            public override LogSettings CurrentLogSettings { get; protected set; }
            public override IReceiverFileInfo LogFileInfo { get; set; }
            /// <summary>
            /// Parameter creation and listing throw because no test here reaches them.
            /// </summary>
            public override T CreateSessionLogParameter<T>(LogParameterType<T> logParameterType) => throw new NotImplementedException();
            public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes() => throw new NotImplementedException();
        }

        /// <summary>
        /// Adds nothing beyond the abstract members. It is used only to read the session type its
        /// base reports.
        /// </summary>
        private class ScheduledSession : ScheduledStaticSingleSurveyLogSessionBase
        {
            public override LogSettings CurrentLogSettings { get; protected set; }
            public override IReceiverFileInfo LogFileInfo { get; set; }
            public override T CreateSessionLogParameter<T>(LogParameterType<T> logParameterType) => throw new NotImplementedException();
            public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes() => throw new NotImplementedException();
        }

        private class FastStaticSession : FastStaticSurveyLogSessionBase
        {
            public readonly List<object> Calls = new List<object>();

            /// <summary>
            /// Each measurement call is logged with the settings object it received, so the test
            /// can check that the same instance reached all three overrides in order.
            /// </summary>
            public override void StartMeasurement(LogSettings measureLogSettings) => Calls.Add(("Start", measureLogSettings));
            public override void CancelMeasurement(LogSettings measureLogSettings) => Calls.Add(("Cancel", measureLogSettings));
            public override void StoreMeasurement(LogSettings measureLogSettings) => Calls.Add(("Store", measureLogSettings));
            public override T CreateSessionLogParameter<T>(LogParameterType<T> logParameterType) => throw new NotImplementedException();
            public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes() => throw new NotImplementedException();
        }

        [Fact]
        public void OnLogInfoUpdate_RaisesLogInfoUpdate_WithAContainerFindingEachInfoByItsType()
        {
            var session = new StaticSession();
            // Three infos of different types go in, and GetLogInfo must return each same instance
            // when asked by its type.
            var antenna = new LogAntenna(null);
            // The activity state is a cast integer, and the test does not depend on which state it
            // is.
            var state = new LogState((LogActivityState)1);
            var pointName = new LogPointName("P1");
            object sender = null;
            LogInfoContainer container = null;
            // The event argument exposes the container through an interface, so it is cast back to
            // LogInfoContainer to call GetLogInfo and HasLogInfo.
            session.LogInfoUpdate += (s, e) => { sender = s; container = (LogInfoContainer)e.LogInfoContainer; };

            session.OnLogInfoUpdate(new LogInfoContainer(new ILogInfo[] { antenna, state, pointName }));

            Assert.Same(session, sender);
            Assert.Same(antenna, container.GetLogInfo(LoggingInfoType.Antenna));
            Assert.Same(state, container.GetLogInfo(LoggingInfoType.LogState));
            Assert.Same(pointName, container.GetLogInfo(LoggingInfoType.PointName));
            Assert.True(container.HasLogInfo(LoggingInfoType.LogState));
            // SessionName was not supplied, so HasLogInfo gives false and GetLogInfo gives null
            // rather than throwing.
            Assert.False(container.HasLogInfo(LoggingInfoType.SessionName));
            Assert.Null(container.GetLogInfo(LoggingInfoType.SessionName));
        }

        [Fact]
        public void FastStaticMeasurementsRunTheDriver_AndEachBaseReportsItsSessionType()
        {
            var session = new FastStaticSession();
            var settings = new LogSettings();

            session.EndStartMeasurement(session.BeginStartMeasurement(settings, null, null));
            session.EndCancelMeasurement(session.BeginCancelMeasurement(settings, null, null));
            session.EndStoreMeasurement(session.BeginStoreMeasurement(settings, null, null));

            Assert.Equal(new object[] { ("Start", settings), ("Cancel", settings), ("Store", settings) }, session.Calls);
            // None of the stubs override SurveyLogSessionType, so each value comes from the base
            // class the stub derives from.
            Assert.Equal(SurveyLogSessionType.FastStatic, session.SurveyLogSessionType);
            Assert.Equal(SurveyLogSessionType.StaticSingleLogging, new StaticSession().SurveyLogSessionType);
            Assert.Equal(SurveyLogSessionType.ScheduledStaticSingleLogging, new ScheduledSession().SurveyLogSessionType);
        }
    }
}
