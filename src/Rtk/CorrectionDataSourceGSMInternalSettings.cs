using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data source settings for GSM Internal modem.
    /// </summary>
    public class CorrectionDataSourceGSMInternalSettings : CorrectionDataSourceGSMBaseSettings, ICorrectionDataSourceGSMInternalSettings
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">List of supported input CorrectionDataFormats</param>
        public CorrectionDataSourceGSMInternalSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        /// <summary>
        /// The correction data source type is GSM internal.
        /// </summary>
        public override CorrectionDataSourceType Type => CorrectionDataSourceType.GSMInternal;
    }
}
