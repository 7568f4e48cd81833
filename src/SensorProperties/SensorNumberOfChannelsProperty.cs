/*
 * Wraps one integer sensor property and reports the fixed NumberOfChannels property type. Code
 * that holds the property through its non-generic interface uses that type to identify it before
 * reading Value.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.SensorProperties
{
    public class SensorNumberOfChannelsProperty :
        Brimeto.Ssi.Interfaces.Gnss.SensorProperties.ISensorNumberOfChannelsProperty
    {
        #region ISensorProperty<T> Members

        private int _currentValue;

        /// <summary>
        /// Any int is accepted, including zero or a negative number. Before the first assignment
        /// the value is 0.
        /// </summary>
        public int Value
        {
            get { return _currentValue; }
        	set { _currentValue = value; }
        }

        #endregion

        #region ISensorProperty Members

        /// <summary>
        /// See <see cref="Brimeto.Ssi.Interfaces.SensorProperties.ISensorProperty.SensorPropertyType"/>.
        /// </summary>
        public Brimeto.Ssi.Interfaces.SensorProperties.SensorPropertyType SensorPropertyType
        {
			get { return Brimeto.Ssi.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss.NumberOfChannels; }
        }

        #endregion
    }
}
