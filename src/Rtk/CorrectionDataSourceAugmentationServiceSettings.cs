/*
 * Settings for an augmentation-service correction source: Type always reports
 * CMR_LICENSED_VRS_AUGMENTATION_SERVICE, and Name is a plain overridable property that starts
 * null.
 */
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <inheritdoc/>
    public class CorrectionDataSourceAugmentationServiceSettings
        : ICorrectionDataSourceAugmentationServiceSettings
    {
        /// <inheritdoc/>
        public CorrectionDataSourceType Type
        {
            get { return CorrectionDataSourceType.CMR_LICENSED_VRS_AUGMENTATION_SERVICE; }
        }

        /// <inheritdoc/>
        public virtual string Name { get; set; }
    }
}
