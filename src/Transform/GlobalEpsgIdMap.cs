using Brimeto.Ssi.DriverCommon.Core;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Transform
{
    /// <summary>
    /// A unique mapping between datum name and EPSG id is not possible.
    /// In any case, it is very useful to have some mapping to start with.
    /// This class maps datum names to their equivalent EPSG ID.
    /// </summary>
    public class GlobalEpsgIdMap : MappingTable<GlobalEpsgIdMap, 
        string, string>
    {
        /// <summary>
        /// Keys are datum names and values are EPSG ids kept as strings. Several ids are four
        /// digits beginning with 1, so numeric formatting must not be assumed.
        /// </summary>
        protected override void Fill()
        {
            Add("ITRF1988", "6647");
            Add("JGD2000", "6612");
            Add("POSGAR07", "1062");
            Add("CGCS2000", "1043");
            Add("NZGD2000", "6167");
            Add("ITRF1991", "6650");
            Add("ITRF1992", "6651");
            Add("ITRF1989", "6648");
            Add("ITRF1990", "6649");
            Add("ITRF2000", "6656");
            Add("ITRF2005", "6896");
            Add("ITRF1993", "6652");
            Add("ITRF1994", "6653");
            Add("RGTAAF07", "1113");
            Add("MAGNASIRGAS", "6686");
            Add("NAD832011", "1116");
            Add("NAD83MA11", "1118");
            Add("NAD83CSRS", "6140");
            Add("NAD83CORS96", "1133");
            Add("GDA2020", "1168");
            Add("NAD83CSRS1997", "1194");
            Add("ITRF2008", "1061");
            Add("NAD83", "6269");
            Add("ITRF1996", "6654");
            Add("ITRF1997", "6655");
            Add("ETRS89", "6258");
            Add("ETRF2000R05", "1186");
            Add("RGNC9193", "6749");
            Add("RGR92", "6627");
            Add("GDA94", "6283");
            Add("SIRGAS2000", "6674");
            Add("NAD83CSRS2002", "1195");
            Add("NAD83CSRS2010", "1198");
            Add("NAD83PA11", "1117");
            Add("RGF93v2", "6171");
            Add("SIRGAS95", "6170");
            // SIRGASCON is present but has an empty id. Callers must treat an empty value as
            // having no EPSG mapping rather than as a valid id.
            Add("SIRGASCON", "");
            Add("EST97", "6180");
            Add("ITRF2014", "1165");
            Add("RGAF09", "1073");
            Add("RGFG95", "6624");
        }
    }
}
