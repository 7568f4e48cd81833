/*
 * Holds the data for one satellite as a plain record of settable values: two position angles, an
 * identity, two flags and four signal values. Every property is a virtual wrapper over its own
 * field with no checks, so any double, including a negative value or NaN, is stored exactly as
 * given.
 */
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class Satellite : ISatellite
    {
        /// <summary>
        /// Leaves every field at its default: zero angles and signal values, both flags false,
        /// number 0, type char '\0' and the enum's zero value.
        /// </summary>
        public Satellite()
        {
        }

        private double _azimuth;
        public virtual double Azimuth
        {
            get { return _azimuth; }
            set { _azimuth = value; }
        }
        
        private double _elevation;
        public virtual double Elevation
        {
            get { return _elevation; }
            set { _elevation = value; }
        }

        private bool _enabled;
        public virtual bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        
        private int _number;
        public virtual int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        private SatelliteType _satelliteType;
        public virtual SatelliteType SatelliteType
        {
            get { return _satelliteType; }
            set { _satelliteType = value; }
        }

        /// <summary>
        /// Independent of Enabled; nothing here links the two flags.
        /// </summary>
        private bool _used;
        public virtual bool Used
        {
            get { return _used; }
            set { _used = value; }
        }

        private double _snr1;
        public virtual double SNR1
        {
            get { return _snr1; }
            set { _snr1 = value; }
        }

        private double _snr2;
        public virtual double SNR2
        {
            get { return _snr2; }
            set { _snr2 = value; }
        }

        private double _snr5;
        public virtual double SNR5
        {
            get { return _snr5; }
            set { _snr5 = value; }
        }

        private double _snr2c;
        public virtual double SNR2C
        {
            get { return _snr2c; }
            set { _snr2c = value; }
        }

        /// <summary>
        /// Kept apart from SatelliteType, and setting either one does not change the other, so code
        /// that fills one must fill the other itself.
        /// </summary>
        private char _satelliteTypeChar;
        public virtual char SatelliteTypeChar
        {
            get { return _satelliteTypeChar; }
            set { _satelliteTypeChar = value; }
        }
    }
}
