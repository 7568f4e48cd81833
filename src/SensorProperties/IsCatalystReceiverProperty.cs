/*
 * Wraps one boolean sensor property, false until it is set. It reports the fixed
 * IsCatalystReceiver property type, so code holding only the non-generic property interface can
 * identify it.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.SensorProperties
{
    public class IsCatalystReceiverProperty :
        Brimeto.Ssi.Interfaces.Gnss.SensorProperties.IIsCatalystReceiverProperty
    {
        #region ISensorProperty<T> Members

        private bool _isCatalystReceiver;

        /// <summary>
        /// Stored as given; the type that SensorPropertyType reports does not depend on it.
        /// </summary>
        public bool Value
        {
            get { return _isCatalystReceiver; }
            set { _isCatalystReceiver = value; }
        }

        #endregion

        #region ISensorProperty Members

        public Brimeto.Ssi.Interfaces.SensorProperties.SensorPropertyType SensorPropertyType
        {
			get { return Brimeto.Ssi.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss.IsCatalystReceiver; }
        }

        #endregion
    }
}
