using System;

namespace Brimeto.Ssi.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// Speeds up the RTX initialization from a known position (beta).
    /// </summary>
    public interface ISsiRtxQuickStartBeta
    {
    }

    /// <summary>
    /// The state of the RTX initialization.
    /// </summary>
    public enum RtxInitializationState
    {
        /// <summary>
        /// No initialization is running.
        /// </summary>
        Standby
    }

    /// <summary>
    /// Raised when the state of the RTX initialization changes.
    /// </summary>
    public class RtxInitializationStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="rtxInitializationState">The new state.</param>
        public RtxInitializationStateChangedEventArgs(RtxInitializationState rtxInitializationState)
        {
            RtxInitializationState = rtxInitializationState;
        }

        /// <summary>
        /// The new state.
        /// </summary>
        public RtxInitializationState RtxInitializationState { get; }
    }
}
