/*
 * Holds a minimum-elevation mask setting whose value must stay inside a range fixed at
 * construction. The constructor stores both bounds and starts the value at the lower bound. After
 * that, the setter rejects anything outside the range with ArgumentOutOfRangeException and keeps
 * the old value.
 */
using System;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterMinElevation : 
        ISatelliteMaskParameterMinElevation
    {
        /// <summary>
        /// The two bounds are not checked against each other. If the minimum is greater than the
        /// maximum, no value can pass both tests, so every assignment throws.
        /// </summary>
        public SatelliteMaskParameterMinElevation(
            double minElevationMinimum, double minElevationMaximum)
        {
            MinElevationMinimum = minElevationMinimum;
            MinElevationMaximum = minElevationMaximum;
            // Written straight to the field, so the setter's checks are skipped and the starting
            // value is the lower bound.
            _minElevation = minElevationMinimum;
        }
        
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.MinElevation; }
        }

        private double _minElevation;
        public virtual double MinElevation
        {
            get { return _minElevation; }
            set
            {
                // Both bounds are inclusive: with bounds 0 and 90, assigning 0 or 90 succeeds and
                // -1 or 90.5 throws. NaN fails both comparisons, so it is stored.
                if (value < MinElevationMinimum)
                {
                    throw new ArgumentOutOfRangeException("value", String.Format("value must be bigger or equal to {0}", MinElevationMinimum));
                }
                if (value > MinElevationMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", String.Format("value must be smaller or equal to {0}", MinElevationMaximum));
                    
                }
                _minElevation = value; 
            }
        }

        private double _minElevationMinimum;
        /// <summary>
        /// Only the constructor assigns this, so the range cannot change after construction.
        /// </summary>
        public double MinElevationMinimum
        {
            get { return _minElevationMinimum; }
            private set { _minElevationMinimum = value; }
        }
        
        private double _minElevationMaximum;
        public double MinElevationMaximum
        {
            get { return _minElevationMaximum; }
            private set { _minElevationMaximum = value; }
        }
    }
}
