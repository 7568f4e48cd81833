using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.NMEA;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// This class is an abstract base class for any SSI sensor wants to provide the SSI positioning interface.
    /// </summary>
    public abstract class SsiTiltedMeasurementBase : ISsiTiltedMeasurementBeta
    {
        /// <summary>
        /// Kept so observations can be transformed and errors logged against the owning sensor.
        /// </summary>
        private readonly ISensor _sensor;
        /// <summary>
        /// This StreamingState indicates the current streaming state.
        /// </summary>
        protected StreamingState StreamingState;
        private ISsiRtkSurvey m_RtkProvider;

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// <param name="sensor">The sensor object for the sensor which is sued for position calculation.</param>
        protected SsiTiltedMeasurementBase(ISensor sensor)
        {
            _sensor = sensor;

            // A new instance starts Stopped and raises no StreamingStateChanged for this initial
            // value, because the field is set directly rather than through the property.
            StreamingState = StreamingState.Stopped;
            // The cast throws InvalidCastException if the sensor does not implement
            // ISsiInterfaceProvider, so construction requires it.
            m_RtkProvider = ((ISsiInterfaceProvider) sensor).GetInterface<ISsiRtkSurvey>();
        }
        private EventHandler<StreamingStateChangedEventArgs> m_streamingStateChanged;
        /// <summary>
        /// This event occurs when the streaming state changes.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            add
            {
                EventHandler<StreamingStateChangedEventArgs> original;
                EventHandler<StreamingStateChangedEventArgs> current = m_streamingStateChanged;
                // Lock-free subscribe: build a new combined delegate and publish it only if no
                // other thread replaced the field meanwhile; otherwise retry with the value that
                // thread wrote.
                do
                {
                    original = current;
                    EventHandler<StreamingStateChangedEventArgs> combined = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_streamingStateChanged, combined, original);
                } while ((object)current != (object)original);
            }
            remove
            {
                EventHandler<StreamingStateChangedEventArgs> original;
                EventHandler<StreamingStateChangedEventArgs> current = m_streamingStateChanged;
                // Same compare-and-swap loop as add; removing a handler that was never added
                // leaves the list unchanged.
                do
                {
                    original = current;
                    EventHandler<StreamingStateChangedEventArgs> reduced = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_streamingStateChanged, reduced, original);
                } while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// This property indicates the current streaming state
        /// </summary>
        public StreamingState CurrentStreamingState
        {
            get
            {
                return StreamingState;
            }
            protected set
            {
                // The field is written before the event fires, so handlers reading
                // CurrentStreamingState see the new value. The event fires even when the value is
                // unchanged.
                StreamingState = value;
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// This function invokes the StreamingStateChanged event.
        /// This function is called when the streaming state changes.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">StreamingStateChangeEventArgs object containing state</param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copied to a local so an unsubscribe on another thread between the null check and the
            // call cannot leave a null delegate to invoke.
            EventHandler<StreamingStateChangedEventArgs> handler = m_streamingStateChanged;
            if (handler == null)
                return;
            handler(sender, e);
        }

        private EventHandler<PositioningObservationEventArgs> m_newPositioningObservations;

        /// <summary>
        /// This event occurs when new indivual observation is ready.
        /// </summary>
        public virtual event EventHandler<PositioningObservationEventArgs> NewPositioningObservations
        {
            add
            {
                EventHandler<PositioningObservationEventArgs> original;
                EventHandler<PositioningObservationEventArgs> current = m_newPositioningObservations;
                do
                {
                    original = current;
                    EventHandler<PositioningObservationEventArgs> combined = (EventHandler<PositioningObservationEventArgs>)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_newPositioningObservations, combined, original);
                } while ((object)current != (object)original);

            }
            remove
            {
                EventHandler<PositioningObservationEventArgs> original;
                EventHandler<PositioningObservationEventArgs> current = m_newPositioningObservations;
                do
                {
                    original = current;
                    EventHandler<PositioningObservationEventArgs> reduced = (EventHandler<PositioningObservationEventArgs>)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_newPositioningObservations, reduced, original);
                } while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// This function starts the position calculation.
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartPositioning(AsyncCallback callback, Object state)
        {
            // The synchronous StartPositioning override does the work; exceptions it throws
            // surface through EndStartPositioning.
            return AsyncHelper.BeginMethod(StartPositioning, callback, state);
        }

        /// <summary>
        /// This function starts the position calculation.
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartPositioning(AsyncCallback callback)
        {
            return BeginStartPositioning(callback, null);
        }

        /// <summary>
        /// This function ends the pending async StartPositioning operation
        /// </summary>
        /// <param name="asyncResult">IAsyncResult that is returned by a call to the asynchronous operation's Begin method</param>
        public virtual void EndStartPositioning(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// This function stops the position calculation.
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback, Object state)
        {
            // Same pattern as BeginStartPositioning, running the StopPositioning override.
            return AsyncHelper.BeginMethod(StopPositioning, callback, state);
        }

        /// <summary>
        /// This function stops the position calculation.
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback)
        {
            return BeginStopPositioning(callback, null);
        }

        /// <summary>
        /// This function ends the pending async StopPositioning operation
        /// </summary>
        /// <param name="asyncResult">IAsyncResult that is returned by a call to the asynchronous operation's Begin method</param>
        public virtual void EndStopPositioning(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// This function invokes the NewPositioningObservations event
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">PositioningObservationEventArgs object containing position</param>
        protected virtual void OnNewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            try
            {
                // A sensor that is not a SensorBase passes null here, and the transformation still
                // runs with it.
                SensorBase sensor = _sensor as SensorBase;
                // Coordinates are transformed in place before any subscriber runs, so handlers
                // only ever see transformed observations.
                CoordinateTransformation.TransformCoordinates(sensor, (ObservationContainer)e.GetObservations());

                EventHandler<PositioningObservationEventArgs> handler = m_newPositioningObservations;
                if (handler == null)
                    return;
                // An exception thrown by a subscriber is caught below along with transformation
                // failures, so it never reaches the caller and any later handlers in the list are
                // skipped.
                handler(sender, e);
            }
            catch (Exception ex)
            {
                SensorBase sensor = _sensor as SensorBase;
                // Errors are logged only when the sensor is a SensorBase; otherwise they are
                // dropped silently.
                if (sensor != null)
                {
                    sensor.ErrorLog("SsiPositioningBase", "OnNewPositioningObservations get exception: {0}", ex.Message);
                }
            }
        }

        #region Returns the status of system to configure as tilt compensated

        /// <summary>
        /// This function gets the status of tilt compensation on the GNSS device.
        /// </summary>
        /// <returns>The current calibration state</returns>
        public abstract TiltSensorCalibrationState GetTiltSensorCalibrationState();
        #endregion

        /// <summary>
        /// This function starts a position calculation.
        /// </summary>
        public abstract void StartPositioning();


        /// <summary>
        /// This function stops a position calculation.
        /// </summary>
        public abstract void StopPositioning();

        /// <summary>
        /// The Interface for this implementation.
        /// </summary>
        public Brimeto.Ssi.InterfaceType InterfaceType { get { return InterfaceTypeGnss.TiltedMeasurement; } }
    }
}
