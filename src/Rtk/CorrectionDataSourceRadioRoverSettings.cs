namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
	using Brimeto.Ssi.Interfaces.Gnss.Rtk;
	using Brimeto.Ssi.Interfaces.Gnss.Positioning;
	using Brimeto.Ssi.Interfaces.Gnss.DataLog;
	using Brimeto.Ssi.DriverCommon.Core;
	using System.Collections.Generic;
	
	
	/// <summary>
	/// Specifies settings for a rover radio.
	/// </summary>
	public class CorrectionDataSourceRadioRoverSettings
		: Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceRadioSettings
		, Brimeto.Ssi.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioRoverSettings
	{
		/// <summary>
		/// Defaults to 0 until set. Nothing here checks it against any base station's StationIndex.
		/// </summary>
		private System.Int16 _baseStationIndex;
		
		/// <summary>
		/// Constructor for CorrectionDataSourceRadioRoverSettings objects.
		/// </summary>
		public CorrectionDataSourceRadioRoverSettings(System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataFormat> correctionDataFormats) : 
				base(correctionDataFormats)
		{
		}
		
		/// <summary>
		/// Type of the object.
		/// </summary>
		public override Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType Type {
			// The rover reports Cmr rather than Radio, unlike the base radio settings. Code that
			// switches on Type must handle both kinds for radio sources.
			get {
				return Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType.Cmr;
			}
		}
		
		/// <summary>
		/// The station ID of the base station that provides the corrections.
		/// </summary>
		public virtual System.Int16 BaseStationIndex {
			get {
				return _baseStationIndex;
			}
			set {
				_baseStationIndex = value;
			}
		}
	}
}
