/*
 * Pairs each ReferenceFrame value with the text name used for it, so a frame can be looked up by
 * enum value or by name through the shared MappingTable base, as the examples below show. Fill
 * registers every pair with Add, and GetAsString wraps the key-to-name lookup so that a frame
 * without an entry yields null instead of reaching MapKeyToValue.
 */
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Transform
{
    /// <summary>
    /// Reference frame maps
    /// <example>
    /// Look up by <see cref="ReferenceFrame"/>:
    /// <code>
    /// 	var sirgasCON = ReferenceFrameMap.Map.MapKeyToValue(ReferenceFrame.SIRGAS_CON);
    /// </code>
    /// </example>
    /// <example>
    /// Look up by <see cref="System.String" />:
    /// <code>
    /// 	var sirgasCON = ReferenceFrameMap.Map.MapValueToKey("SIRGAS-CON");
    /// </code>
    /// </example>
    /// </summary>
    /// <seealso cref="Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Transform.MappingTable{Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Transform.ReferenceFrameMap, Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame, System.String}" />
    public class ReferenceFrameMap : MappingTable<ReferenceFrameMap, ReferenceFrame, string>
    {
        /// <summary>
        /// Fills the map
        /// </summary>
        protected override void Fill()
        {
            // Each Add pairs one enum value with one name; AUTO gets a name of its own too, so it
            // maps to and from the string "AUTO" like the concrete frames listed after it.
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.AUTO, "AUTO");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1988, "ITRF1988");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1989, "ITRF1989");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1990, "ITRF1990");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1991, "ITRF1991");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1992, "ITRF1992");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1993, "ITRF1993");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1994, "ITRF1994");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1996, "ITRF1996");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1997, "ITRF1997");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2000, "ITRF2000");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2005, "ITRF2005");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2008, "ITRF2008");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83, "NAD83");
            // Where an enum name holds an underscore, the string uses a hyphen instead, so
            // NAD83_CSRS becomes "NAD83-CSRS" and NAD83_CSRS_1997 becomes "NAD83-CSRS-1997"; names
            // without an underscore, such as RGF93v2, are copied letter for letter. Lookups by
            // name go through these strings, so a caller passing the enum spelling "NAD83_CSRS" to
            // MapValueToKey is matching against "NAD83-CSRS".
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS, "NAD83-CSRS");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CORS96, "NAD83-CORS96");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ETRS89, "ETRS89");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ETRF2000_R05, "ETRF2000-R05");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.GDA94, "GDA94");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS2000, "SIRGAS2000");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS95, "SIRGAS95");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS_CON, "SIRGAS-CON");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_2011, "NAD83-2011");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_MA11, "NAD83-MA11");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_PA11, "NAD83-PA11");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.RGF93v2, "RGF93v2");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.CGCS2000, "CGCS2000");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NZGD2000, "NZGD2000");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.JGD2000, "JGD2000");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.POSGAR07, "POSGAR07");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.RGAF09, "RGAF09");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.RGFG95, "RGFG95");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.RGNC91_93, "RGNC91-93");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.RGR92, "RGR92");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.RGTAAF07, "RGTAAF07");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.MAGNA_SIRGAS, "MAGNA-SIRGAS");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.EST97, "EST97");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2014, "ITRF2014");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.GDA2020, "GDA2020");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_1997, "NAD83-CSRS-1997");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_2002, "NAD83-CSRS-2002");
            Add(Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_2010, "NAD83-CSRS-2010");
        }
        /// <summary>
        /// Returns the registered name for refFrame, or null when Fill added no entry for it; for
        /// example ReferenceFrame.SIRGAS_CON yields "SIRGAS-CON". Callers must therefore check for
        /// null before using the result.
        /// </summary>
        internal static string GetAsString(ReferenceFrame refFrame)
        {
            // The presence check comes first so MapKeyToValue is only called for a key known to be
            // in the map, whatever that method does with an unknown key.
            if (Map.HasValueForKey(refFrame))
            {
                return Map.MapKeyToValue(refFrame);
            }
            // Null is the only signal of an unmapped frame; this method throws nothing of its own
            // for one.
            return null;
        }
    }
}
