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
		private Brimeto.Ssi.Interfaces.Gnss.Coordinates _coordinates;
		private System.String _name;
		private System.String _code;
		/// <summary>
		/// A 16-bit signed value. It defaults to 0 until set, and no range is enforced here.
		/// </summary>
		private System.Int16 _stationIndex;
		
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
				return _coordinates;
			}
			set {
				_coordinates = value;
			}
		}
		
		/// <summary>
		/// The name of the base station.
		/// </summary>
		public virtual System.String Name {
			get {
				return _name;
			}
			set {
				_name = value;
			}
		}
		
		/// <summary>
		/// The code of the base station.
		/// </summary>
		public virtual System.String Code {
			get {
				return _code;
			}
			set {
				_code = value;
			}
		}
		
		/// <summary>
		/// The station ID of the base station.
		/// </summary>
		public virtual System.Int16 StationIndex {
			// Plain storage with no validation. A rover's BaseStationIndex is presumably matched
			// against this value, so both use the same Int16 type.
			get {
				return _stationIndex;
			}
			set {
				_stationIndex = value;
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
