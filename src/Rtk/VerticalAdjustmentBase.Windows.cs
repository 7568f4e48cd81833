using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// <para>
    ///  Interface specification for a vertical adjustment class.
    /// </para>
    /// <para>
    ///  The responsibilty of this component is to calculate the ellipsoidal height of a position; given its grid coordinates and a vertical reference system.
    /// </para>
    /// </summary>
    public abstract class  VerticalAdjustmentBase : IVerticalAdjustment
    {
        /// @see Brimeto.Ssi.Interfaces.Gnss.Rtk.IVerticalAdjustment.GeoidGridFileFullPath
        public abstract string GeoidGridFileFullPath
        {
            // Implementations choose which geoid grid file supplies the separation used to turn
            // grid heights into ellipsoidal heights.
            get;
            set;
        }

        /// @see Brimeto.Ssi.Interfaces.Gnss.Rtk.IVerticalAdjustment.Dispose
        public abstract void Dispose();

        /// @see Brimeto.Ssi.Interfaces.Gnss.Rtk.IVerticalAdjustment.GetGeoidModelName
        public abstract string GetGeoidModelName();
    }
}
