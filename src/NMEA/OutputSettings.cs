/*
 * Holds the NMEA output configuration for one device port: an output rate for each sentence type,
 * plus a baud rate and parity. Every property is a virtual get/set over its own backing field,
 * with no validation or side effects. The constructor sets only the port. The rates and parity
 * start at their enum's default value and the baud rate starts at 0 until they are assigned.
 */
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss.NMEAOutput;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.NMEA
{
    /// <summary>
    /// One set of fields backs both the serial and Bluetooth settings interfaces. A value written
    /// through either interface reference is therefore read back through the other.
    /// </summary>
    public class OutputSettings : INmeaSerialOutputSettings, INmeaBluetoothOutputSettings
    {
        #region members private
        private NmeaDevicePort devicePort;
        private OutputRate ggaOutputRate;
        private OutputRate gstOutputRate;
        private OutputRate gsvOutputRate;
        private OutputRate rmcOutputRate;
        private OutputRate ggkOutputRate;
        private OutputRate vtgOutputRate;
        private OutputRate zdaOutputRate;
        private OutputRate gllOutputRate;
        private OutputRate gnsOutputRate;
        private OutputRate gsaOutputRate;
        private int baudrate;
        private Parity parity;
        #endregion

        /// <summary>
        /// Only the port is fixed here. A caller must assign the rates, baud rate and parity
        /// afterwards, or they stay at their defaults.
        /// </summary>
        public OutputSettings(NmeaDevicePort port)
        {
            devicePort = port;
        }

        #region INmeaOutputSettings

        /// <summary>
        /// The port stays writable after construction, so one instance can be retargeted to a
        /// different port without rebuilding its rates.
        /// </summary>
        public virtual NmeaDevicePort DevicePort
        {
            get { return devicePort; }
            set { devicePort = value; }
        }

        public virtual OutputRate GGAOutputRate
        {
            get { return ggaOutputRate;  }
            set { ggaOutputRate = value; }
        }

        public virtual OutputRate GSTOutputRate
        {
            get { return gstOutputRate; }
            set { gstOutputRate = value; }
        }

        public virtual OutputRate GSVOutputRate
        {
            get { return gsvOutputRate; }
            set { gsvOutputRate = value; }
        }

        public virtual OutputRate RMCOutputRate
        {
            get { return rmcOutputRate; }
            set { rmcOutputRate = value; }
        }

        public virtual OutputRate GGKOutputRate
        {
            get { return ggkOutputRate; }
            set { ggkOutputRate = value; }
        }

        public virtual OutputRate VTGOutputRate
        {
            get { return vtgOutputRate; }
            set { vtgOutputRate = value; }
        }

        public virtual OutputRate ZDAOutputRate
        {
            get { return zdaOutputRate; }
            set { zdaOutputRate = value; }
        }

        public virtual OutputRate GLLOutputRate
        {
            get { return gllOutputRate; }
            set { gllOutputRate = value; }
        }

        public virtual OutputRate GNSOutputRate
        {
            get { return gnsOutputRate; }
            set { gnsOutputRate = value; }
        }

        public virtual OutputRate GSAOutputRate
        {
            get { return gsaOutputRate; }
            set { gsaOutputRate = value; }
        }
        #endregion

        #region INmeaBlueToothOutputSettings
        /// <summary>
        /// Any int is stored as given, including zero or negative values. A subclass can override
        /// this virtual property to enforce a range.
        /// </summary>
        public virtual int Baudrate
        {
            get { return baudrate;  }
            set { baudrate = value; }
        }

        public virtual Parity Parity
        {
            get { return parity; }
            set { parity = value;  }
        }
        #endregion
    }
}
