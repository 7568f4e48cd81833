using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// SBAS satellite settings
	/// </summary>
	public class LinkParameterSBASSatelliteSettings : ILinkParameterSBASSatelliteSettings
	{
		#region ILinkParameter Members

		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value>The type.</value>
		public LinkParameterType Type
		{
           // No fields; the constant type alone identifies this link parameter.
           get { return LinkParameterType.SBASSatelliteSettings; }
		}

		#endregion
	}
}
