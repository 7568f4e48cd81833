using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
	/// <summary>
	/// L5 satellite parameters
	/// </summary>
	public class SatelliteMaskParameterL5 : ISatelliteMaskParameterTrackL5
	{
		#region ISatelliteMaskParameterL5 Members

		/// <summary>
		/// Defaults to false, so L5 satellites are not tracked until TrackL5 is set.
		/// </summary>
		private bool _trackL5;

		public SatelliteMaskParameterType Type
		{
			get
			{
				// Constant type lets callers identify the mask parameter without checking its
				// class.
				return SatelliteMaskParameterType.MaskParameterL5;
			}
		}

		/// <summary>
		/// Allow usage of L5 satellites
		/// </summary>
		public virtual bool TrackL5
		{
			get
			{
				return _trackL5;
			}
			set
			{
				_trackL5 = value;
			}
		}

		#endregion
	}
}
