using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data source settings for Directip connections.
    /// </summary>
    public class CorrectionDataSourceDirectIPSettings : CorrectionDataSourceAdvancedTCP, ICorrectionDataSourceDirectIPSettings
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">List of supported input CorrectionDataFormats</param>
        public CorrectionDataSourceDirectIPSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats) { }

        /// <summary>
        /// Overrides the source type so the DirectIP kind is reported. The base-station subclass
        /// overrides it again as DirectIPBase.
        /// </summary>
        public override CorrectionDataSourceType Type => CorrectionDataSourceType.DirectIP;
    }
}
