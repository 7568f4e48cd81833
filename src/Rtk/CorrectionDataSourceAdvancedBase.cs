/*
 * Holds the correction data formats a source supports and a current format. The current format
 * starts as the first supported format and can then be changed freely; subclasses supply only the
 * source Type.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <inheritdoc/>
    public abstract class CorrectionDataSourceAdvancedBase : ICorrectionDataSourceAdvanced
    {
        private readonly IEnumerable<CorrectionDataFormat> _supportedCorrectionDataFormats;
        private CorrectionDataFormat _dataFormat;

        /// <summary>
        /// Constructs an instance of <see cref="CorrectionDataSourceAdvancedBase"/> and sets the supported <see cref="CorrectionDataFormat"/>s.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats"></param>
        protected CorrectionDataSourceAdvancedBase(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
        {
            // The sequence is stored as given, not copied, so ListSupportedCorrectionDataFormats
            // returns this same reference, including null.
            _supportedCorrectionDataFormats = supportedCorrectionDataFormats;
            // With a null or empty list, the current format stays at its type's default value.
            if (_supportedCorrectionDataFormats != null && _supportedCorrectionDataFormats.Any())
            {
                _dataFormat = _supportedCorrectionDataFormats.ElementAt(0);
            }
        }

        /// <inheritdoc/>
        public IEnumerable<CorrectionDataFormat> ListSupportedCorrectionDataFormats()
        {
            return _supportedCorrectionDataFormats;
        }

        /// <inheritdoc/>
        public abstract CorrectionDataSourceType Type { get; }

        /// <inheritdoc/>
        public virtual CorrectionDataFormat DataFormat
        {
            get { return _dataFormat; }
            // Any value is stored; it is not checked against the supported list.
            set { _dataFormat = value; }
        }
    }
}
