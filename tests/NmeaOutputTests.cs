/*
 * Checks that the beta NMEA output base lets the driver create the output settings. It also checks
 * that the same settings object reaches the driver when output is configured through Begin/End.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.NMEA;
using Brimeto.Ssi.Interfaces.Gnss.NMEAOutput;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class NmeaOutputTests
    {
        class Driver : SsiNmeaOutputBetaBase
        {
            public NmeaDevicePort CreatedFor;
            public INmeaOutputSettings Configured;

            public override IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort() => throw new NotImplementedException();

            public override void ConfigureNmeaOutput(INmeaOutputSettings outputSettings) => Configured = outputSettings;

            /// <summary>
            /// Records which port was requested, so the test can check that the port reached the
            /// driver unchanged.
            /// </summary>
            public override INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort)
            {
                CreatedFor = nmeaDevicePort;
                return new OutputSettings(nmeaDevicePort);
            }
        }

        [Fact]
        public void CreatedSettingsComeFromTheDriverAndAreHandedToIt()
        {
            var driver = new Driver();

            INmeaSerialOutputSettings settings = driver.CreateNmeaOutputSettings(NmeaDevicePort.Serial);
            // Assert.Same compares references, so the driver must receive the very Serial
            // instance, not an equal copy.
            Assert.Same(NmeaDevicePort.Serial, driver.CreatedFor);
            Assert.Same(NmeaDevicePort.Serial, ((OutputSettings)settings).DevicePort);

            driver.EndConfigureNmeaOutput(driver.BeginConfigureNmeaOutput(settings, null, null));
            Assert.Same(settings, driver.Configured);
        }

        [Fact]
        public void IsSupportedRejectsNullPort()
        {
            // The parameter name carried by the exception is expected to be nmeaOutputType.
            Assert.Throws<ArgumentNullException>("nmeaOutputType", () => new Driver().IsSupported(null));
        }
    }
}
