/*
 * Tests that the antenna base's asynchronous Begin/End pairs reach the driver's overridden
 * GetAntenna and SetAntenna, and that MeasurementMethod maps to a character and back, with
 * fallbacks for values the mapping does not hold.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Antenna;
using Brimeto.Ssi.Interfaces.Gnss.Antenna;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class AntennaTests
    {
        /// <summary>
        /// Records what the base hands on: GetAntenna keeps the requested type and returns the
        /// preset Antenna, and SetAntenna keeps its argument, so each End call can be checked
        /// against the override.
        /// </summary>
        class Driver : SsiAntennaBase
        {
            public IAntenna Antenna;
            public AntennaType? RequestedType;
            public IAntenna SetTo;

            public override IEnumerable<AntennaType> ListSupportedAntennaTypes() => throw new NotImplementedException();

            public override IAntenna GetAntenna(AntennaType type)
            {
                RequestedType = type;
                return Antenna;
            }

            public override void SetAntenna(IAntenna antenna) => SetTo = antenna;
        }

        [Fact]
        public void BeginEndGetAndSetAntennaRunTheDriver()
        {
            var antenna = new AntennaInternal(1, 0.1);
            var driver = new Driver { Antenna = antenna };

            // Callback and state are null; End must give back the very object GetAntenna returned,
            // compared by reference.
            Assert.Same(antenna, driver.EndGetAntenna(driver.BeginGetAntenna(AntennaType.Internal, null, null)));
            Assert.Equal(AntennaType.Internal, driver.RequestedType);

            driver.EndSetAntenna(driver.BeginSetAntenna(antenna, null, null));
            Assert.Same(antenna, driver.SetTo);
        }

        [Fact]
        public void MapMeasurementMethodBothWaysWithFallbacks()
        {
            Assert.Equal('2', SsiAntennaBase.MapMeasurementMethod(MeasurementMethod.TopOfChokeRing));
            Assert.Equal(MeasurementMethod.TopOfChokeRing, SsiAntennaBase.MapMeasurementMethod('2'));
            // An undefined enum value such as 99 falls back to 'S', which maps back to
            // BottomPhaseCenter, while an unknown character such as 'x' gives None.
            Assert.Equal('S', SsiAntennaBase.MapMeasurementMethod((MeasurementMethod)99));
            Assert.Equal(MeasurementMethod.BottomPhaseCenter, SsiAntennaBase.MapMeasurementMethod('S'));
            Assert.Equal(MeasurementMethod.None, SsiAntennaBase.MapMeasurementMethod('x'));
        }
    }
}
