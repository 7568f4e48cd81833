/*
 * Settings for a correction source that is a Bluetooth base station. The supported formats go
 * unchanged to the Bluetooth settings base, and this class adds the station's coordinates, name,
 * code and index as plain overridable properties.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <inheritdoc/>
    public class CorrectionDataSourceBluetoothBaseSettings : CorrectionDataSourceBluetoothSettings, ICorrectionDataSourceBluetoothBaseSettings
    {
        /// <inheritdoc/>
        public CorrectionDataSourceBluetoothBaseSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {}

        /// <inheritdoc/>
        public virtual Coordinates Coordinates { get; set; }

        /// <inheritdoc/>
        public virtual string Name { get; set; }

        /// <inheritdoc/>
        public virtual string Code { get; set; }

        /// <inheritdoc/>
        public virtual short StationIndex { get; set; }

        /// <inheritdoc/>
        public override CorrectionDataSourceType Type
        {
            // Fixed tag, independent of any property values.
            get { return CorrectionDataSourceType.BLUETOOTH_BASE; }
        }
    }
}
