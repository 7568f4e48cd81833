/*
 * Checks the satellites driver base by deriving a recording stub from it: each Begin/End pair is
 * driven through, and the stub logs which override ran and with what, so the test can compare that
 * log against the expected order. The stub's streaming start also calls the protected update hook,
 * so the test can see that the SatellitesUpdate event carries the same container. A second test
 * covers the range check on the minimum-elevation mask parameter.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class SatellitesTests
    {
        private class Satellites : SsiSatellitesBase
        {
            /// <summary>
            /// Holds plain strings for parameterless overrides and value tuples for the rest.
            /// Assert.Equal compares tuples item by item, so the test can rebuild the expected
            /// entries with new tuples.
            /// </summary>
            public readonly List<object> Calls = new List<object>();
            public SatelliteMask Mask;
            public ISatelliteContainer Container;

            public override SatelliteMask GetSatelliteMask() => Mask;
            public override void SetSatelliteMask(SatelliteMask satelliteMask) => Calls.Add(("SetSatelliteMask", satelliteMask));

            public override void StartSatelliteStreaming()
            {
                Calls.Add("StartSatelliteStreaming");
                // Raising the update inside the start override lets the test observe the event
                // synchronously, before EndStartSatelliteStreaming returns.
                OnSatellitesUpdate(Container);
            }

            public override void StopSatelliteStreaming() => Calls.Add("StopSatelliteStreaming");
            public override void SetSatelliteEnabled(ISatellite satellite, bool enabled) => Calls.Add(("SetSatelliteEnabled", satellite, enabled));
            public override void ResetSatelliteTracking() => Calls.Add("ResetSatelliteTracking");
            /// <summary>
            /// The three listing and creation members are not reached by these tests and throw if
            /// called.
            /// </summary>
            public override IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes() => throw new NotImplementedException();
            public override ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType) => throw new NotImplementedException();
            public override IEnumerable<SatelliteType> ListSupportedSatelliteTypes() => throw new NotImplementedException();
        }

        [Fact]
        public void BeginEndCalls_RunTheDriver_AndSatellitesUpdateCarriesTheContainer()
        {
            var satellites = new Satellites { Mask = new SatelliteMask(), Container = new SatelliteContainer() };
            var mask = new SatelliteMask();
            ISatellite satellite = new Satellite();
            ISatelliteContainer updated = null;
            satellites.SatellitesUpdate += (s, e) => updated = e.SatelliteContainer;

            // GetSatelliteMask writes nothing to Calls, so the expected log below has five entries
            // for the six Begin/End pairs. The mask instead comes back by reference.
            Assert.Same(satellites.Mask, satellites.EndGetSatelliteMask(satellites.BeginGetSatelliteMask(null, null)));
            satellites.EndSetSatelliteMask(satellites.BeginSetSatelliteMask(mask, null, null));
            satellites.EndStartSatelliteStreaming(satellites.BeginStartSatelliteStreaming(null, null));
            satellites.EndStopSatelliteStreaming(satellites.BeginStopSatelliteStreaming(null, null));
            satellites.EndSetSatelliteEnabled(satellites.BeginSetSatelliteEnabled(satellite, true, null, null));
            satellites.EndResetSatelliteTracking(satellites.BeginResetSatelliteTracking(null, null));

            // The entries must appear in the same order as the End calls above. The test expects
            // each override to have run by the time its End call returns.
            Assert.Equal(new object[] { ("SetSatelliteMask", mask), "StartSatelliteStreaming", "StopSatelliteStreaming", ("SetSatelliteEnabled", satellite, true), "ResetSatelliteTracking" }, satellites.Calls);
            Assert.Same(satellites.Container, updated);
        }

        [Fact]
        public void MinElevation_RejectsValuesOutsideItsRange()
        {
            // With the test's bounds of 0 and 90, values just outside on either side throw, while
            // 90 itself is accepted, so the upper bound is inclusive.
            var parameter = new SatelliteMaskParameterMinElevation(0, 90);

            Assert.Throws<ArgumentOutOfRangeException>(() => parameter.MinElevation = -0.5);
            Assert.Throws<ArgumentOutOfRangeException>(() => parameter.MinElevation = 90.5);
            parameter.MinElevation = 90;
            Assert.Equal(90, parameter.MinElevation);
        }
    }
}
