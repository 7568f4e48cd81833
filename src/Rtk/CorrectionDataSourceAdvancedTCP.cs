using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Base of the correction data sources reached over TCP, which report the status of their
    /// connection.
    /// </summary>
    public abstract class CorrectionDataSourceAdvancedTCP : CorrectionDataSourceAdvancedBase
    {
        /// <summary>
        /// Constructs an instance and sets the supported <see cref="CorrectionDataFormat"/>s.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">The supported formats; the first is the default.</param>
        protected CorrectionDataSourceAdvancedTCP(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        /// <summary>
        /// Raised when the status of the connection changes.
        /// </summary>
        public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Raises <see cref="ConnectionStatusChanged"/> with this settings object as sender.
        /// </summary>
        /// <param name="e">The new status.</param>
        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs e)
        {
            ConnectionStatusChanged?.Invoke(this, e);
        }
    }
}
