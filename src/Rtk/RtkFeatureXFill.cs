using System;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// X-Fill feature
    /// </summary>
    /// <include file='Brimeto.Ssi.DriverCommon.Interfaces.Gnss.xml' path='Brimeto.Ssi.DriverCommon.Interfaces.Gnss/Doc/RtkRover/Members[@name="RoverFeatureXfill"]/RtkRover/summary/*'/>
    public class RtkFeatureXFill : IRtkFeatureXFill
    {       
        /// <include file='Brimeto.Ssi.DriverCommon.Interfaces.Gnss.xml' path='Brimeto.Ssi.DriverCommon.Interfaces.Gnss/Doc/RtkRover/Members[@name="RoverFeatureXfill"]/RtkRover/value/*'/>
        public RtkFeatureType Type { get { return RtkFeatureType.XFill; } }
    }
}
