namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
	using Brimeto.Ssi.Interfaces.Gnss.Rtk;
	using Brimeto.Ssi.Interfaces.Gnss.Positioning;
	using Brimeto.Ssi.Interfaces.Gnss.DataLog;
	using Brimeto.Ssi.DriverCommon.Core;
	using System.Collections.Generic;
	
	
	/// <summary>
	/// Specifies settings for a base station radio.
	/// </summary>
	public class CorrectionDataSourceRadioBaseSettings
		: Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceRadioSettings
		, Brimeto.Ssi.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioBaseSettings
	{
		/// <summary>
		/// Left null until assigned, since the constructor does not set it. Name and Code likewise
		/// stay null until set.
		/// </summary>
		private Brimeto.Ssi.Interfaces.Gnss.Coordinates DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Coordinates;
		private System.String DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Name;
		private System.String DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Code;
		/// <summary>
		/// A 16-bit signed value. It defaults to 0 until set, and no range is enforced here.
		/// </summary>
		private System.Int16 DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_StationIndex;
		
		/// <summary>
		/// Constructor for CorrectionDataSourceRadioBaseSettings objects.
		/// </summary>
		public CorrectionDataSourceRadioBaseSettings(System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataFormat> correctionDataFormats) : 
				base(correctionDataFormats)
		{
		}
		
		/// <summary>
		/// The position of the base station.
		/// </summary>
		public virtual Brimeto.Ssi.Interfaces.Gnss.Coordinates Coordinates {
			get {
				return DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Coordinates;
			}
			set {
				DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Coordinates = value;
			}
		}
		
		/// <summary>
		/// The name of the base station.
		/// </summary>
		public virtual System.String Name {
			get {
				return DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Name;
			}
			set {
				DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Name = value;
			}
		}
		
		/// <summary>
		/// The code of the base station.
		/// </summary>
		public virtual System.String Code {
			get {
				return DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Code;
			}
			set {
				DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_Code = value;
			}
		}
		
		/// <summary>
		/// The station ID of the base station.
		/// </summary>
		public virtual System.Int16 StationIndex {
			// Plain storage with no validation. A rover's BaseStationIndex is presumably matched
			// against this value, so both use the same Int16 type.
			get {
				return DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_StationIndex;
			}
			set {
				DriverCommon_Interfaces_Gnss_Rtk_CorrectionDataSourceRadioBaseSettings_StationIndex = value;
			}
		}
		
		/// <summary>
		/// Type of the object.
		/// </summary>
		public override Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType Type {
			// Base radio settings report the Radio kind, while rover radio settings report Cmr,
			// although both derive from the same radio settings class.
			get {
				return Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType.Radio;
			}
		}
	}
}
