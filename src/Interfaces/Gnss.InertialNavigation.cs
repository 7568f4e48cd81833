using System;

namespace Brimeto.Ssi.Interfaces.Gnss.InertialNavigation
{
    /// <summary>
    /// Controls the receiver's inertial navigation.
    /// </summary>
    public interface ISsiInertialNavigation
    {
    }

    /// <summary>
    /// Data of the inertial measurement unit.
    /// </summary>
    public class ImuData
    {
    }

    /// <summary>
    /// Raised when new data of the inertial measurement unit is available.
    /// </summary>
    public class ImuDataChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised when the state of the inertial measurement unit changes.
    /// </summary>
    public class ImuStateChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The mode of the inertial navigation.
    /// </summary>
    public enum InertialNavigationMode
    {
    }
}
