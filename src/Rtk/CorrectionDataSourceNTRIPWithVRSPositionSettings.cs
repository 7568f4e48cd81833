namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
	using Brimeto.Ssi.Interfaces.Gnss.Rtk;
	using Brimeto.Ssi.Interfaces.Gnss.Positioning;
	using Brimeto.Ssi.Interfaces.Gnss.DataLog;
	using System.Collections.Generic;
	using Brimeto.Ssi.DriverCommon.Core;
	
	
	/// <summary>
	/// A %correction data source for an NTRIP caster with VRS Position settings. To use these settings, 
	/// you provide the location of the coordinates by which the engine will retrieve the correction data. 
	/// </summary>
	public class CorrectionDataSourceNTRIPWithVRSPositionSettings
		: Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceNTRIPSettings
		, Brimeto.Ssi.Interfaces.Gnss.Rtk.ICorrectionDataSourceNTRIPWithVRSPositionSettings
	{
		/// <summary>
		/// Set by the constructor. This is the position sent for retrieving the correction data,
		/// separate from any base station position.
		/// </summary>
		private Brimeto.Ssi.Interfaces.Gnss.Coordinates _coordinates;
		
		/// <summary>
		/// Constructor for CorrectionDataSourceNTRIPWithVRSPositionSettings objects.
		/// </summary>
		public CorrectionDataSourceNTRIPWithVRSPositionSettings(System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataFormat> supportedCorrectionDataFormats, Brimeto.Ssi.Interfaces.Gnss.Coordinates coordinates) : 
				base(supportedCorrectionDataFormats)
		{
			// Stored as given, with no null check. The property setter can replace it later.
			this._coordinates = coordinates;
		}
		
		/// <summary>
		/// Type of the object.
		/// </summary>
		public override Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType Type {
			// Overrides the Ntrip kind of the base class, so these settings report the
			// virtual-station kind even though they inherit user, password and mount point.
			get {
				return Brimeto.Ssi.Interfaces.Gnss.Rtk.CorrectionDataSourceType.NtripWithVirtualStation;
			}
		}
		
		/// <summary>
		/// The Coordinates of the position to process with for retrieving the correction data.
		/// </summary>
		public virtual Brimeto.Ssi.Interfaces.Gnss.Coordinates Coordinates {
			get {
				return _coordinates;
			}
			set {
				_coordinates = value;
			}
		}
	}
}
