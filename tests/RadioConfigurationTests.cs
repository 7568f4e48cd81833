/*
 * Checks the radio configuration base and two configuration types. The driver's Begin/End pairs
 * must hand back its current configuration and pass a set configuration through. IsSupported on
 * the driver is expected to accept only protocols returned by ListSupportedRadioModes. Each
 * configuration is expected to report its protocol type and to accept a value only if it is in the
 * matching supported list passed to its constructor.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class RadioConfigurationTests
    {
        class Driver : SsiRadioConfigurationGnssBase
        {
            public IRadioConfigurationGnss Current;
            public IRadioConfigurationGnss SetTo;

            /// <summary>
            /// Only one protocol is listed, so the driver's IsSupported must answer false for any
            /// other protocol.
            /// </summary>
            public override IEnumerable<RadioProtocolType> ListSupportedRadioModes() => new[] { RadioProtocolType.Satel };

            public override IRadioConfigurationGnss CreateRadioConfiguration(RadioProtocolType mode) => throw new NotImplementedException();

            public override IRadioConfigurationGnss GetRadioConfiguration() => Current;

            public override void SetRadioConfiguration(IRadioConfigurationGnss radioConfiguration) => SetTo = radioConfiguration;
        }

        [Fact]
        public void BeginEndGetAndSetRadioConfigurationRunTheDriver()
        {
            var configuration = new RadioConfigurationTrimComm300(new[] { 2.0 }, 2.0);
            var driver = new Driver { Current = configuration };

            Assert.Same(configuration, driver.EndGetRadioConfiguration(driver.BeginGetRadioConfiguration(null, null)));
            driver.EndSetRadioConfiguration(driver.BeginSetRadioConfiguration(configuration, null, null));
            Assert.Same(configuration, driver.SetTo);

            Assert.True(driver.IsSupported(RadioProtocolType.Satel));
            Assert.False(driver.IsSupported(RadioProtocolType.TrimComm900));
        }

        [Fact]
        public void ConfigurationsReportProtocolTypeAndSupportedValues()
        {
            // Each supported list holds one value that is also the current value. One listed and
            // one unlisted value per kind are therefore enough to check every IsSupported
            // overload: 9600 passes and 4800 fails.
            var satel = new RadioConfigurationSatel(new[] { 9600 }, 9600, new[] { 0.5 }, 0.5,
                new[] { (RadioSensitivityMode)1 }, (RadioSensitivityMode)1, false, false);
            Assert.Equal(RadioProtocolType.Satel, satel.Type);
            Assert.True(satel.IsSupported(9600));
            Assert.False(satel.IsSupported(4800));
            Assert.True(satel.IsSupported(0.5));
            Assert.False(satel.IsSupported(1.0));
            Assert.True(satel.IsSupported((RadioSensitivityMode)1));
            Assert.False(satel.IsSupported((RadioSensitivityMode)2));

            var trimComm = new RadioConfigurationTrimComm300(new[] { 2.0 }, 2.0);
            Assert.Equal(RadioProtocolType.TrimComm300, ((IRadioConfigurationGnss)trimComm).Type);
            Assert.True(trimComm.IsSupported(2.0));
            Assert.False(trimComm.IsSupported(1.0));
        }
    }
}
