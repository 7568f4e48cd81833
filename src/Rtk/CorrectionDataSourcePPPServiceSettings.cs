using System;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// Correction data source settings class for Brimeto PPP Services.
    /// Constructs the class. Type is <see cref="CorrectionDataSourceType.BrimetoCloudPPPService"/>.
    public class CorrectionDataSourcePPPServiceSettings :
        ICorrectionDataSourcePPPServiceSettings
    {
        /// <summary>
        /// Type of the Correction data source
        /// </summary>
        public CorrectionDataSourceType Type => CorrectionDataSourceType.BrimetoCloudPPPService;

        /// <summary>
        /// No arguments: the type is fixed and Name starts null until it is set.
        /// </summary>
        public CorrectionDataSourcePPPServiceSettings() { }
        public virtual string Name { get; set; }
    }
}
