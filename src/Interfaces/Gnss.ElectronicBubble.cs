using System;

namespace Brimeto.Ssi.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// Raised when the state of the electronic bubble changes.
    /// </summary>
    public class ElectronicBubbleStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor for a bubble that reports the state of its motion sensor.
        /// </summary>
        /// <param name="motionSensorState">The new state.</param>
        public ElectronicBubbleStateChangedEventArgs(MotionSensorState motionSensorState)
        {
            MotionSensorState = motionSensorState;
        }

        /// <summary>
        /// Constructor for a bubble that reports its own state.
        /// </summary>
        /// <param name="electronicBubbleState">The new state.</param>
        public ElectronicBubbleStateChangedEventArgs(ElectronicBubbleState electronicBubbleState)
        {
            ElectronicBubbleState = electronicBubbleState;
        }

        /// <summary>
        /// The new state, when the bubble reports the state of its motion sensor.
        /// </summary>
        public MotionSensorState MotionSensorState { get; }

        /// <summary>
        /// The new state, when the bubble reports its own state.
        /// </summary>
        public ElectronicBubbleState ElectronicBubbleState { get; }
    }

    /// <summary>
    /// Raised when new tilt values are available.
    /// </summary>
    public class TiltValuesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tiltValues">The new tilt values.</param>
        public TiltValuesChangedEventArgs(TiltValues tiltValues)
        {
            TiltValues = tiltValues;
        }

        /// <summary>
        /// The new tilt values.
        /// </summary>
        public TiltValues TiltValues { get; }
    }

    /// <summary>
    /// Gives the tilt of the receiver.
    /// </summary>
    public interface ISsiElectronicBubble
    {
    }

    /// <summary>
    /// Gives the tilt of the receiver (beta).
    /// </summary>
    public interface ISsiElectronicBubbleBeta
    {
    }

    /// <summary>
    /// The state of the electronic bubble.
    /// </summary>
    public enum ElectronicBubbleState
    {
    }

    /// <summary>
    /// The rate at which tilt values are given.
    /// </summary>
    public enum TiltRate
    {
    }

    /// <summary>
    /// The tilt of the receiver.
    /// </summary>
    public class TiltValues
    {
    }
}
