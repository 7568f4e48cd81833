using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Class containing the GSM specific settings
    /// </summary>
    public class CorrectionDataSourceGSMSettings : CorrectionDataSourceGSMBaseSettings, ICorrectionDataSourceGSMSettings
    {
        #region CorrectionDataSourceGSMSettings Members

        /// <summary>
        /// Null until set; no default hang up command is supplied here.
        /// </summary>
        private string _hangUpCommand;

        /// <summary>
        /// Create a new instance of CorrectionDataSourceGSMSettings
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">The supported correction data formats</param>
        public CorrectionDataSourceGSMSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) :
            base(supportedCorrectionDataFormats)
        {
        }

        #endregion

        #region CorrectionDataSourceBase Members

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public override CorrectionDataSourceType Type
        {
            // The type is fixed at GSMDirect for every instance, whatever the base settings hold.
            get { return CorrectionDataSourceType.GSMDirect; }
        }

        #endregion

        #region ICorrectionDataSourceGSMSettings Members

        /// <summary>
        /// Gets or sets the hang up command to use on the GNSS when hanging up the phone
        /// </summary>
        /// <value>The hang up command.</value>
        public string HangUpCommand
        {
            get
            {
                return _hangUpCommand;
            }
            set
            {
                // Stored as given, with no validation; null or empty values pass through.
                _hangUpCommand = value;
            }
        }

        #endregion
    }
}
