using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data source settings for GSM external modem.
    /// </summary>
    public class CorrectionDataSourceGSMExternalSettings : CorrectionDataSourceGSMBaseSettings, ICorrectionDataSourceGSMExternalSettings
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">List of supported input CorrectionDataFormats</param>
        public CorrectionDataSourceGSMExternalSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        /// <summary>
        /// The correction data source type is GSM external.
        /// </summary>
        public override CorrectionDataSourceType Type => CorrectionDataSourceType.GSMExternal;

        /// <summary>
        /// Modem hang up command.
        /// </summary>
        public virtual string HangUpCommand { get; set; }
    }
}
