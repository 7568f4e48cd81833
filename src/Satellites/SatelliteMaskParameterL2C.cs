using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
   /// <summary>
   /// Standard satellite mask for L2C satellites
   /// </summary>
	public class SatelliteMaskParameterL2C : ISatelliteMaskParameterTrackL2C
	{
        #region ISatelliteMaskParameterL2C Members

		/// <summary>
		/// Defaults to false, so L2C satellites are not tracked until TrackL2C is set.
		/// </summary>
		private bool _trackL2C;

		public SatelliteMaskParameterType Type
		{
			get
			{
				// Constant type lets callers identify the mask parameter without checking its
				// class.
				return SatelliteMaskParameterType.MaskParameterL2C;
			}
		}

		/// <summary>
		/// Allow usage of L2C satellites
		/// </summary>
		public virtual bool TrackL2C
		{
			get
			{
				return _trackL2C;
			}
			set
			{
				_trackL2C = value;
			}
		}
		#endregion
	}
}
