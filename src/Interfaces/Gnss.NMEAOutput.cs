using System;

namespace Brimeto.Ssi.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// Identifies a device port that NMEA output can be sent to. Each value is a
    /// <see cref="NmeaDevicePort{T}"/> naming the interface of its settings, and the values are
    /// compared by reference.
    /// </summary>
    public class NmeaDevicePort
    {
        internal NmeaDevicePort()
        {
        }

        /// <summary>The serial port.</summary>
        public static readonly NmeaDevicePort<INmeaSerialOutputSettings> Serial = new NmeaDevicePort<INmeaSerialOutputSettings>();
    }

    /// <summary>
    /// A device port whose output settings implement <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The interface of the port's settings.</typeparam>
    public class NmeaDevicePort<T> : NmeaDevicePort where T : INmeaOutputSettings
    {
        internal NmeaDevicePort()
        {
        }
    }

    /// <summary>
    /// Configures the receiver's NMEA output (beta).
    /// </summary>
    public interface ISsiNmeaOutputBeta
    {
    }

    /// <summary>
    /// The settings of the NMEA output on a port.
    /// </summary>
    public interface INmeaOutputSettings
    {
    }

    /// <summary>
    /// The settings of the NMEA output on the serial port.
    /// </summary>
    public interface INmeaSerialOutputSettings : INmeaOutputSettings
    {
    }

    /// <summary>
    /// The settings of the NMEA output on the Bluetooth port.
    /// </summary>
    public interface INmeaBluetoothOutputSettings : INmeaOutputSettings
    {
    }

    /// <summary>
    /// Raised for NMEA output of the receiver.
    /// </summary>
    public class NmeaOutputEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The rate at which an NMEA sentence is output.
    /// </summary>
    public enum OutputRate
    {
    }

    /// <summary>
    /// The parity of a serial port.
    /// </summary>
    public enum Parity
    {
    }
}
