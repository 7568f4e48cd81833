using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;


namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Base for GNSS positioning drivers: the async Begin/End methods wrap the abstract
    /// StartPositioning and StopPositioning, and observations are coordinate-transformed before
    /// listeners see them.
    /// </summary>
    public abstract class SsiPositioningBase : ISsiPositioning
    {
        /// <summary>
        /// Used both for coordinate transformation and as the error logger, so it must be a
        /// SensorBase for observation delivery to work.
        /// </summary>
        private readonly ISensor _sensor;

        /// <summary>
        /// Writing this field directly skips the StreamingStateChanged event; set
        /// CurrentStreamingState when listeners must be told.
        /// </summary>
        protected Ssi.Interfaces.StreamingState StreamingState;


        /// <summary>
        /// Constructor.
        /// </summary>
        protected SsiPositioningBase(ISensor sensor)
        {
            _sensor = sensor;
            // A new instance is Stopped without raising an event, since no one can have subscribed
            // yet.
            StreamingState = Ssi.Interfaces.StreamingState.Stopped;
        }


        /// <summary>
        /// Event raised when the streaming state has changed.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;


        /// <summary>
        /// The current streaming state.
        /// </summary>
        public Ssi.Interfaces.StreamingState CurrentStreamingState
        {
            get { return StreamingState; }
            protected set
            {
                // The field is updated before the event fires, so handlers reading
                // CurrentStreamingState see the new value. The event fires even when the value is
                // unchanged.
                StreamingState = value;
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }
        
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // The handler is copied first so that an unsubscribe on another thread between the
            // null check and the call cannot cause a null reference.
            var handler = StreamingStateChanged;
            if (handler == null)
            {
                return;
            }

            handler(sender, e);
        }

        /// <summary>
        /// Event raised when new positioning observations are available.
        /// </summary>
        public virtual event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;


        /// <summary>
        /// Returns a list of the supported positioning parameters.
        /// </summary>
        /// <returns>A List of <see cref="PositioningParameterType"/> as supported by the sensor.</returns>
        public abstract IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes();


        /// <summary>
        /// Whether the specified positioning mode is supported or not.
        /// </summary>
        /// <param name="positioningParameterType">
        /// The <see cref="PositioningParameterType"/> to check for support.
        /// </param>
        /// <returns>True if the requested mode is supported.</returns>
        public virtual bool IsSupported(PositioningParameterType positioningParameterType)
        {
            // Calls the abstract list on every check, so each call costs whatever enumeration the
            // subclass provides.
            return ListSupportedPositioningParameterTypes().Contains(positioningParameterType);
        }


        /// <summary>
        /// Creates an instance for <see cref="PositioningParameterType"/>.
        /// </summary>
        /// <param name="positioningParameterType">
        /// The <see cref="PositioningParameterType"/> to create the PositioningParameter type for.
        /// </param>
        public abstract IPositioningParameter CreatePositioningParameter(
            PositioningParameterType positioningParameterType);


        /// <summary>
        /// Asynchronously starts positioning observations.
        /// </summary>
        /// <param name="settings">
        /// The parameters for positioning observations.
        /// </param>
        /// <param name="callback">
        /// The <see cref="AsyncCallback"/> method that will be called when the operation is finished.
        /// </param>
        /// <param name="state">
        /// The state object that will be passed to the callback method.
        /// </param>
        public virtual IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback, object state)
        {
            // The synchronous StartPositioning does the work; errors it throws surface when
            // EndStartPositioning is called with this result.
            return AsyncHelper.BeginMethod<PositioningSettings>(StartPositioning, settings, callback, state);
        }


        /// <summary>
        /// Asynchronously starts positioning observations.
        /// </summary>
        /// <param name="settings">
        /// The parameters for positioning observations.
        /// </param>
        /// <param name="callback">
        /// The <see cref="AsyncCallback"/> method that will be called when the operation is finished.
        /// </param>
        public virtual IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback)
        {
            // Forwards with a null state object.
            return BeginStartPositioning(settings, callback, null);
        }


        /// <summary>
        /// Call this method to end the pending asynchronous StartPositioning operation.
        /// </summary>
        /// <param name="asyncResult">
        /// Async result from <see cref="BeginStartPositioning(PositioningSettings, AsyncCallback, object)"/>.
        /// </param>
        public virtual void EndStartPositioning(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }


        /// <summary>
        /// Asynchronously stops the positioning observations.
        /// </summary>
        /// <param name="callback">
        /// The <see cref="AsyncCallback"/> method that will be called when the operation is finished.
        /// </param>
        /// <param name="state">
        /// The state object that will be passed to the callback method.
        /// </param>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback, object state)
        {
            // Like start, failures from StopPositioning are raised at EndStopPositioning.
            return AsyncHelper.BeginMethod(StopPositioning, callback, state);
        }


        /// <summary>
        /// Asynchronously stops the positioning observations.
        /// </summary>
        /// <param name="callback">
        /// The <see cref="AsyncCallback"/> method that will be called when the operation is finished.
        /// </param>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback)
        {
            // Forwards with a null state object.
            return BeginStopPositioning(callback, null);
        }


        /// <summary>
        /// Call this method to end the pending asynchronous StopPositioning operation.
        /// </summary>
        /// <param name="asyncResult">
        /// Async result from <see cref="BeginStopPositioning(AsyncCallback, object)"/>.
        /// </param>
        public virtual void EndStopPositioning(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        

        /// <summary>
        /// Starts positioning observations.
        /// </summary>
        /// <param name="settings">
        /// The parameters for positioning observations.
        /// </param>
        public abstract void StartPositioning(PositioningSettings settings);


        /// <summary>
        /// Stops the positioning observations.
        /// </summary>
        public abstract void StopPositioning();


        /// <summary>
        /// Override this method to process new observations.
        /// This method is called as one or more new observations are available.
        /// </summary>
        protected virtual void OnNewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            try
            {
                // Coordinates are converted in place before any listener runs, so listeners only
                // ever see transformed values. Both casts throw if the sensor is not a SensorBase
                // or the observations are not an ObservationContainer, and the catch below then
                // drops the whole batch.
                CoordinateTransformation.TransformCoordinates((SensorBase)_sensor, (ObservationContainer)e.GetObservations());
                // The handler is copied so a concurrent unsubscribe cannot null it between the
                // check and the call.
                var newPositioningObservationsHandler = NewPositioningObservations;
                if (newPositioningObservationsHandler == null)
                {
                    return;
                }
                // Exceptions thrown by listeners are also caught below, so one failing subscriber
                // stops delivery to the subscribers after it without reaching the caller.
                newPositioningObservationsHandler(sender, e);
            }
            catch (Exception ex)
            {
                // Only the message is logged, and nothing is logged when the sensor is not a
                // SensorBase, so the failure is then silent.
                var logger = _sensor as SensorBase;
                logger?.ErrorLog("SsiPositioningBase", "OnNewPositioningObservations get exception: {0}", ex.Message);
            }
        }
        
        
        /// <summary>
        /// The communication interface this interface is implemented for.
        /// </summary>
        public Ssi.InterfaceType InterfaceType => InterfaceTypeGnss.Positioning;
    }
}
