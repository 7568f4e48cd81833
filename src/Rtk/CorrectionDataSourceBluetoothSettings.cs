using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// This abstract class has an additional Bluetooth behavior for labeling this <see cref="ICorrectionDataSource"/> as bluetooth
	/// </summary>
	public abstract class CorrectionDataSourceBluetoothSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceBluetoothSettings
	{
		/// <summary>
		/// Constructs the class.
		/// </summary>
		/// <param name="correctionDataFormats">The list of support the correction data formats</param>
		protected CorrectionDataSourceBluetoothSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats)
			: base(correctionDataFormats)
		{
		}
	}
}
