using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.DriverCommon.Core;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    /// <summary>The smallest driver: it only carries the licence the test hands in.</summary>
    public class TestDriver : DriverBase
    {
        public TestDriver(object license = null) : base(license)
        {
        }
    }

    /// <summary>The smallest sensor: the test adds the interfaces it offers.</summary>
    public class TestSensor : SensorBase
    {
        public TestSensor(object license = null) : base(new TestDriver(license))
        {
        }

        public TestSensor Offer(object ssiInterface)
        {
            AddInterface(ssiInterface);
            return this;
        }
    }
}
