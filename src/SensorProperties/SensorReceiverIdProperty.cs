/*
 * Wraps one integer sensor property and reports the fixed ReceiverId property type, so code
 * holding it through the non-generic interface can identify it.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.SensorProperties
{
    public class SensorReceiverIdProperty :
        Brimeto.Ssi.Interfaces.Gnss.SensorProperties.ISensorReceiverIdProperty
    {
        #region ISensorProperty<T> Members

        private int _receiverId;

        /// <summary>
        /// Stored without checks; the value is 0 until it is set.
        /// </summary>
        public int Value
        {
            get { return _receiverId; }
            set { _receiverId = value; }
        }

        #endregion

        #region ISensorProperty Members

        public Brimeto.Ssi.Interfaces.SensorProperties.SensorPropertyType SensorPropertyType
        {
			get { return Brimeto.Ssi.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss.ReceiverId; }
        }

        #endregion
    }
}
