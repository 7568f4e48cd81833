using System;

namespace Brimeto.Ssi.Interfaces
{
    /// <summary>
    /// A sensor that a driver has made.
    /// </summary>
    public interface ISensor
    {
    }

    /// <summary>
    /// Gives the SSI interfaces that a sensor offers.
    /// </summary>
    public interface ISsiInterfaceProvider
    {
        /// <summary>
        /// Gets the interface of the given type.
        /// </summary>
        /// <typeparam name="T">The interface type.</typeparam>
        /// <returns>The interface, or null when the sensor does not offer it.</returns>
        T GetInterface<T>();
    }

    /// <summary>
    /// The state of a data stream.
    /// </summary>
    public enum StreamingState
    {
        /// <summary>
        /// The stream is stopped.
        /// </summary>
        Stopped,

        /// <summary>
        /// The stream is disabled.
        /// </summary>
        Disabled,

        /// <summary>
        /// The stream is not available.
        /// </summary>
        NotAvailable
    }

    /// <summary>
    /// Raised when a streaming state changes.
    /// </summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="streamingState">The new streaming state.</param>
        public StreamingStateChangedEventArgs(StreamingState streamingState)
        {
            StreamingState = streamingState;
        }

        /// <summary>
        /// The new streaming state.
        /// </summary>
        public StreamingState StreamingState { get; }
    }
}
