/*
 * Checks that the RTK base's static geodata sync gives up and reports false when the sensor
 * supplies no usable licence.
 */
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class GeodataSyncTests
    {
        /// <summary>
        /// Abstract subclass whose only job is to reach the protected static SyncGeodataFiles.
        /// </summary>
        private abstract class GeodataRtk : SsiRtkBase
        {
            public static bool Sync(SensorBase sensor) => SyncGeodataFiles(sensor);
        }

        private class RefusingLicense : IApplicationLicenseV2
        {
            public readonly List<string> Requested = new List<string>();

            /// <summary>
            /// Records each file name asked for. The test then checks that only the list file was
            /// requested before the sync returned false.
            /// </summary>
            public System.Func<string, string> SyncGeoidFile => name =>
            {
                Requested.Add(name);
                return string.Empty;
            };
        }

        [Fact]
        public void SyncGeodataFiles_IsFalse_WhenTheV2LicenceRefusesTheListFile()
        {
            var license = new RefusingLicense();

            Assert.False(GeodataRtk.Sync(new TestSensor(license)));
            Assert.Equal(new[] { "CoordSystemFiles.lst" }, license.Requested);
        }

        [Fact]
        public void SyncGeodataFiles_IsFalse_WithALicenceThatIsNotV2()
        {
            Assert.False(GeodataRtk.Sync(new TestSensor(new object())));
        }
    }
}
