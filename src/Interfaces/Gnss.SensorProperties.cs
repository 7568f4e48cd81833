using Brimeto.Ssi.Interfaces.SensorProperties;

namespace Brimeto.Ssi.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The sensor property types of GNSS receivers.
    /// </summary>
    public static class SensorPropertyTypeGnss
    {
        /// <summary>
        /// Whether the receiver is a Catalyst receiver.
        /// </summary>
        public static readonly SensorPropertyType IsCatalystReceiver = new SensorPropertyType();

        /// <summary>
        /// The receiver's number of channels.
        /// </summary>
        public static readonly SensorPropertyType NumberOfChannels = new SensorPropertyType();

        /// <summary>
        /// The receiver's id.
        /// </summary>
        public static readonly SensorPropertyType ReceiverId = new SensorPropertyType();
    }

    /// <summary>
    /// The property telling whether the receiver is a Catalyst receiver.
    /// </summary>
    public interface IIsCatalystReceiverProperty
    {
    }

    /// <summary>
    /// The property holding the receiver's number of channels.
    /// </summary>
    public interface ISensorNumberOfChannelsProperty
    {
    }

    /// <summary>
    /// The property holding the receiver's id.
    /// </summary>
    public interface ISensorReceiverIdProperty
    {
    }
}
