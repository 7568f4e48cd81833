using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data source SBAS settings
    /// </summary>
    public class CorrectionDataSourceSBASSettings : ICorrectionDataSourceSBASSettings
    {
        #region ICorrectionDataSource Members

		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value>The type.</value>
        public CorrectionDataSourceType Type
        {
            // Carries no settings of its own; the constant type alone identifies the SBAS source.
            get { return CorrectionDataSourceType.SBAS; }
        }

        #endregion
    }
}
