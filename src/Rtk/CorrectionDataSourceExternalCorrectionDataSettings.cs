/*
 * Carries the settings of a correction data source that takes external correction data, reporting
 * its type as external correction data; because the constructor is protected, instances can only
 * be made through derived types.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data source settings for external correction data.
    /// </summary>
    public class CorrectionDataSourceExternalCorrectionDataSettings :  CorrectionDataSourceAdvancedBase, ICorrectionDataSourceExternalCorrectionDataSettings
    {
        protected CorrectionDataSourceExternalCorrectionDataSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats)
        {
        }

         public override CorrectionDataSourceType Type => CorrectionDataSourceType.ExternalCorrectionData;
    }
}
