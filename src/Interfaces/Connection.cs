using System;

namespace Brimeto.Ssi.Connection
{
    /// <summary>
    /// The state of a communicator's connection.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// The connection is closed.
        /// </summary>
        Disconnected
    }

    /// <summary>
    /// Raised when a communicator's connection state changes.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionState">The new connection state.</param>
        public ConnectionStateChangedEventArgs(ConnectionState connectionState)
        {
            ConnectionState = connectionState;
        }

        /// <summary>
        /// The new connection state.
        /// </summary>
        public ConnectionState ConnectionState { get; }
    }

    /// <summary>
    /// Raised when a communicator has received bytes.
    /// </summary>
    public class MessageReceivedArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bytes">The buffer holding the received bytes.</param>
        /// <param name="length">The number of received bytes at the start of the buffer.</param>
        public MessageReceivedArgs(byte[] bytes, int length)
        {
            Bytes = bytes;
            Length = length;
        }

        /// <summary>
        /// The buffer holding the received bytes.
        /// </summary>
        public byte[] Bytes { get; }

        /// <summary>
        /// The number of received bytes at the start of <see cref="Bytes"/>.
        /// </summary>
        public int Length { get; }
    }

    /// <summary>
    /// A communication channel to a device or a server, handed in by the application.
    /// </summary>
    public interface ICommunicator
    {
    }

    /// <summary>
    /// A communicator that talks over a TCP connection.
    /// </summary>
    public interface ITCPCommunicator : ICommunicator
    {
        /// <summary>
        /// Raised when the connection state changes.
        /// </summary>
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Raised when bytes have been received.
        /// </summary>
        event EventHandler<MessageReceivedArgs> MessageReceived;

        /// <summary>
        /// Opens the connection.
        /// </summary>
        /// <returns>True when the connection is open.</returns>
        bool Connect();

        /// <summary>
        /// Sends the bytes over the connection.
        /// </summary>
        /// <param name="message">The bytes to send.</param>
        void PushMessage(byte[] message);

        /// <summary>
        /// Closes the connection.
        /// </summary>
        void Disconnect();
    }
}
