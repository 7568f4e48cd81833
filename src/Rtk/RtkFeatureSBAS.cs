using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// SBAS rtk feature
    /// </summary>
	public class RtkFeatureSBAS : IRtkFeatureSBAS
	{
		#region IRtkFeature Members

		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value>The type.</value>
		public RtkFeatureType Type
		{
			// Marker feature whose only data is its constant type.
			get { return RtkFeatureType.SBAS; }
		}

		#endregion
	}
}
