/*
 * Covers four small driver bases, each through a stub that records what reaches its overrides: RTK
 * initialization reset, session deletion and listing, option-code installation, and the RTX
 * quick-start flow. Each test drives Begin/End pairs and then checks that the stub saw each call
 * with its arguments unchanged. The RTX stub also exposes the protected state-change hook, so the
 * test can push a state and watch CurrentState and the event follow it.
 */
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RtkInitialization;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.SessionInfo;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.RtxQuickStart;
using Brimeto.Ssi.Interfaces.Gnss.SessionInfo;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class RtkInitializationTests
    {
        private class RtkInitialization : SsiRtkInitializationBase
        {
            public int Resets;

            /// <summary>
            /// Counts calls so the test can tell that one Begin/End pair ran Reset exactly once,
            /// not zero times or twice.
            /// </summary>
            public override void Reset() => Resets++;
        }

        [Fact]
        public void BeginEndReset_RunsReset()
        {
            var rtk = new RtkInitialization();

            rtk.EndReset(rtk.BeginReset(null, null));

            Assert.Equal(1, rtk.Resets);
        }
    }

    public class SessionInfoTests
    {
        private class SessionInfo : SsiSessionInfoBase
        {
            public readonly List<ILogSessionName> Deleted = new List<ILogSessionName>();
            public SessionListContainer List;

            public override void DeleteSession(ILogSessionName sessionName) => Deleted.Add(sessionName);
            /// <summary>
            /// Returns the preset List by reference, so Assert.Same can show that the End call
            /// hands back the driver's own object.
            /// </summary>
            public override SessionListContainer ReadSessionList() => List;
        }

        [Fact]
        public void BeginEndDeleteSessionAndReadSessionList_RunTheDriver()
        {
            var info = new SessionInfo { List = new SessionListContainer() };
            var name = new LogSessionName("S1");

            // The delete runs before the read, and Deleted must then hold exactly the one name
            // object passed in.
            info.EndDeleteSession(info.BeginDeleteSession(name, null, null));

            Assert.Same(info.List, info.EndReadSessionList(info.BeginReadSessionList(null, null)));
            Assert.Equal(new ILogSessionName[] { name }, info.Deleted);
        }
    }

    public class OptionCodeTests
    {
        private class OptionCode : SsiOptionCodeBase
        {
            public readonly List<string> Installed = new List<string>();

            /// <summary>
            /// The code string is stored as given, and the test compares it verbatim.
            /// </summary>
            public override void InstallOptionCode(string code) => Installed.Add(code);
        }

        [Fact]
        public void BeginEndInstallOptionCode_HandsTheCodeOn()
        {
            var optionCode = new OptionCode();

            optionCode.EndInstallOptionCode(optionCode.BeginInstallOptionCode("ABC-123", null, null));

            Assert.Equal(new[] { "ABC-123" }, optionCode.Installed);
        }
    }

    public class RtxQuickStartTests
    {
        private class RtxQuickStart : SsiRtxQuickStartBetaBase
        {
            public readonly List<object> Calls = new List<object>();

            /// <summary>
            /// A public wrapper around the protected hook, since only a derived class can call it.
            /// </summary>
            public void Report(RtxInitializationState state) => OnRtxInitializationStateChanged(state);

            public override void InitRtxReferencePosition(Coordinates coordinates) => Calls.Add(coordinates);
            public override void CompleteInitialization() => Calls.Add("CompleteInitialization");
            public override void CancelInitRtxReferencePosition() => Calls.Add("CancelInitRtxReferencePosition");
        }

        [Fact]
        public void BeginEndCallsRunTheDriver_AndCurrentStateFollowsTheReportedState()
        {
            var rtx = new RtxQuickStart();
            var position = new Coordinates(47.5, 8.5, 400);
            var states = new List<RtxInitializationState>();
            // Subscribed before any call, so states also shows whether the three driver calls
            // raised a state change. The final assertion expects only the one reported state, so
            // they raise none.
            rtx.RtxInitializationStateChanged += (s, e) => states.Add(e.RtxInitializationState);
            // Standby is the starting state before anything is reported.
            Assert.Equal(RtxInitializationState.Standby, rtx.CurrentState);

            rtx.EndInitRtxReferencePosition(rtx.BeginInitRtxReferencePosition(position, null, null));
            rtx.EndCompleteInitialization(rtx.BeginCompleteInitialization(null, null));
            rtx.EndCancelInitRtxReferencePosition(rtx.BeginCancelInitRtxReferencePosition(null, null));

            Assert.Equal(new object[] { position, "CompleteInitialization", "CancelInitRtxReferencePosition" }, rtx.Calls);
            // Reporting through the hook updates CurrentState and raises the event once, with the
            // same value.
            rtx.Report((RtxInitializationState)1);
            Assert.Equal((RtxInitializationState)1, rtx.CurrentState);
            Assert.Equal(new[] { (RtxInitializationState)1 }, states);
        }
    }
}
