namespace Brimeto.Ssi
{
    /// <summary>
    /// Identifies an SSI interface. The values are held by the device families' holders, such as
    /// <see cref="Brimeto.Ssi.Interfaces.Gnss.InterfaceTypeGnss"/>, and are compared by reference.
    /// </summary>
    public class InterfaceType
    {
        internal InterfaceType()
        {
        }
    }
}
