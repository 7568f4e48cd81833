namespace Brimeto.Ssi.Interfaces.SensorProperties
{
    /// <summary>
    /// Identifies a sensor property. The values are held by the device families' holders, such as
    /// <see cref="Brimeto.Ssi.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss"/>, and are compared by reference.
    /// </summary>
    public class SensorPropertyType
    {
        internal SensorPropertyType()
        {
        }
    }
}
