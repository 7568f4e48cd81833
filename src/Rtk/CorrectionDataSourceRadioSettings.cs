namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
	using Brimeto.Ssi.Interfaces.Gnss.Rtk;
	using Brimeto.Ssi.Interfaces.Gnss.Positioning;
	using Brimeto.Ssi.Interfaces.Gnss.DataLog;
	using Brimeto.Ssi.DriverCommon.Core;
	using System.Collections.Generic;
	
	
	/// <summary>
	/// Specifies the settings for a radio.
	/// </summary>
	public abstract class CorrectionDataSourceRadioSettings
		: CorrectionDataSourceAdvancedBase
		, Brimeto.Ssi.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioSettings
	{
		
		/// <summary>
		/// Constructor for CorrectionDataSourceRadioSettings objects.
		/// </summary>
		protected CorrectionDataSourceRadioSettings(System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataFormat> correctionDataFormats) : 
				base(correctionDataFormats)
		{
		}
	}
}
