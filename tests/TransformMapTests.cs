/*
 * Checks the transform lookup tables. The reference-frame map translates both ways between the
 * enum and its name, the EPSG map turns a datum name into its id string, and an unmapped frame
 * value gives a null name.
 */
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Transform;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class TransformMapTests
    {
        [Fact]
        public void MapsFrameToNameAndBackAndDatumNameToEpsgId()
        {
            Assert.Equal("SIRGAS-CON", ReferenceFrameMap.Map.MapKeyToValue(ReferenceFrame.SIRGAS_CON));
            Assert.Equal(ReferenceFrame.SIRGAS_CON, ReferenceFrameMap.Map.MapValueToKey("SIRGAS-CON"));
            Assert.Equal("6258", GlobalEpsgIdMap.Map.MapKeyToValue("ETRS89"));
        }

        [Fact]
        public void UnmappedFrameGivesNullName()
        {
            // 999 is not a mapped frame, and GetAsString answers null rather than throwing.
            Assert.Null(ReferenceFrameMap.GetAsString((ReferenceFrame)999));
        }
    }
}
