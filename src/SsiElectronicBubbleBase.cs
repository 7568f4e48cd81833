using System;

using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.ElectronicBubble;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// Provides a basic implementation of common members from the
    /// <see cref="ISsiElectronicBubble"/> interface.
    /// </summary>
    public abstract class SsiElectronicBubbleBase : ISsiElectronicBubble
    {
        #region Private member variables

        /// <summary>
        /// The initial value holds until a subclass assigns StreamingState; the base class itself
        /// never changes it.
        /// </summary>
        private StreamingState m_streamingState = StreamingState.NotAvailable;

        #endregion Private member variables

        #region SsiElectronicBubbleBase

        /// <summary>
        /// Constructors.
        /// </summary> 
        public SsiElectronicBubbleBase(MotionSensorState defaultState)
        {
            // Initialise the ElecronicBubbleState
            ElectronicBubbleState = defaultState;
        }

        #endregion SsiElectronicBubbleBase

        #region Common members from ISsiInterface

        /// <summary>
        /// Triggered when the streaming state changes.
        /// </summary>
        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// StreamingState property with protected setter for subclasses to change it.
        /// </summary>
        /// <seealso cref="SsiPositioningSystemBase.StreamingState"/>
        public StreamingState StreamingState
        {
            get { return m_streamingState; }
            protected set
            {
                // The field is assigned before the event is raised, so a handler that reads
                // StreamingState sees the new value. There is no equality check here, so setting
                // the same state again still raises StreamingStateChanged.
                m_streamingState = value;
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Virtual event method. Optional for subclasses.
        /// </summary>
        /// <seealso cref="SsiPositioningSystemBase.ElectronicBubbleStateChanged"/>
        public virtual event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged;

        /// <summary>
        /// Raises the StreamingStateChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // The delegate is copied to a local first so that a handler unsubscribing on another
            // thread between the null test and the call cannot leave a null delegate to be
            // invoked.
            EventHandler<StreamingStateChangedEventArgs> handler = StreamingStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Virtual property. Optional for subclasses.
        /// </summary>
        /// <seealso cref="SsiPositioningSystemBase.ElectronicBubbleState"/>
        public virtual MotionSensorState ElectronicBubbleState
        {
            get;
            // The private setter means a subclass can only change the state through
            // OnElectronicBubbleStateChanged, which keeps the stored state and the event in step.
            // A subclass that overrides the getter is not updated by that method.
            private set;
        }

        /// <summary>
        /// Triggered when new tilt values are available.
        /// </summary>
        public virtual event EventHandler<TiltValuesChangedEventArgs> TiltValuesChanged;

        #endregion Common members from ISsiInterface

        #region Protected helper methods

        /// <summary>
        /// Raises the ElecronicsStateChanged event. Should be called by your class implementation when the
        /// EB state changes. This method does not perform any threading marshalling, so you could be
        /// notifying the client from a background thread, depending on your implementation.
        /// 
        /// </summary>
        /// <seealso cref="SsiPositioningSystemBase.OnClockStateChanged"/>
        /// <param name="bubbleState"></param>
        protected void OnElectronicBubbleStateChanged(MotionSensorState bubbleState)
        {
            // Returning early when the state is unchanged keeps handlers from being notified with
            // a repeat of the state they already hold. Calling this twice with the same value
            // raises the event at most once.
            if (bubbleState == ElectronicBubbleState) return;

            ElectronicBubbleState = bubbleState;

            // As in OnStreamingStateChanged, the event field is copied to a local, so a subscriber
            // removed from another thread between the test and the call cannot leave it null.
            var handler = ElectronicBubbleStateChanged;
            if (handler != null)
            {
                handler(this, new ElectronicBubbleStateChangedEventArgs(bubbleState));
            }
        }

        /// <summary>
        /// Optional for subclassesto use.
        /// </summary>
        /// <seealso cref="SsiPositioningSystemBase.OnTemperatureChanged"/>
        /// <param name="tiltValues"></param>
        protected void OnTiltValuesChanged(TiltValues tiltValues)
        {
            // The event is copied to a local here as well, so the same race with unsubscription
            // cannot arise. Every call raises the event, even when the tilt values match the
            // previous ones.
            var handler = TiltValuesChanged;
            if (handler != null)
            {
                handler(this, new TiltValuesChangedEventArgs(tiltValues));
            }
        }
        #endregion Protected helper methods

        #region Abstract EB members

        /// <summary>
        /// Non-streaming positioning system observation request. A value is returned from
        /// the result rather than through an event.
        /// </summary>
        /// <seealso cref="SsiPositioningSystemBase.GetTiltValues"/>
        /// <returns></returns>
        public abstract TiltValues GetTiltValues();

        /// <summary>
        /// Same as <see cref="SsiPositioningSystemBase.GetTiltValues(AsyncCallback, Object)"/> but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback, object state)
        {
            // The synchronous GetTiltValues runs through AsyncHelper, so a subclass only has to
            // implement the abstract method to gain the Begin/End pair. EndGetTiltValues has to
            // receive the IAsyncResult returned here.
            return AsyncHelper.BeginMethod(GetTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Same as <see cref="SsiPositioningSystemBase.GetTiltValues(AsyncCallback, Object)"/> but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback)
        {
            // A null state is passed on, so callbacks started through this overload find no
            // AsyncState.
            return BeginGetTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Same as <see cref="SsiPositioningSystemBase.GetTiltValues(Object)"/> but async.
        /// </summary>
        /// <param name="asyncResult"></param>
        /// <returns></returns>
        public virtual TiltValues EndGetTiltValues(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<TiltValues>(asyncResult);
        }

        /// <summary>
        /// Starts the streaming of the bubble tilt readings from the instrument.
        /// This command may perform no-operation if the instrument cannot stream the information.
        /// </summary>
        public abstract void StartStreamingTiltValues();

        /// <summary>
        /// Starts the streaming of the bubble tilt readings from the instrument with a custom
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.PositionRate"/>.
        /// </summary>
        /// <param name="tiltRate">A <see cref="Brimeto.Ssi.Interfaces.Gnss.PositionRate"/> that will set the rate
        /// at which the Bubble Tilt Values are streamed.</param>
        /// <exception cref="NotSupportedException">If the tested position rate is not supported by
        /// this instrument</exception>
        public abstract void StartStreamingTiltValues(PositionRate tiltRate);
      

        /// <summary>
        /// Same as StartStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback, object state)
        {
            // The method group resolves to the parameterless StartStreamingTiltValues overload, so
            // the instrument picks its own rate.
            return AsyncHelper.BeginMethod(StartStreamingTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Same as StartStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback)
        {
            return BeginStartStreamingTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Same as StartStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(PositionRate tiltRate, AsyncCallback asyncCallback, object state)
        {
            // Here the method group binds to the PositionRate overload, and tiltRate is handed to
            // it on the background call. Any NotSupportedException for an unsupported rate reaches
            // the caller through EndStartStreamingTiltValues.
            return AsyncHelper.BeginMethod(StartStreamingTiltValues, tiltRate, asyncCallback, state);
        }

        /// <summary>
        /// Same as StartStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(PositionRate tiltRate, AsyncCallback asyncCallback)
        {
            return BeginStartStreamingTiltValues(tiltRate, asyncCallback, null);
        }

        /// <summary>
        /// Same as StartStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndStartStreamingTiltValues(IAsyncResult asyncResult)
        {
            // This is the End call for both Begin overloads, with and without a rate.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Stops the streaming of tilt readings.
        /// </summary>
        public abstract void StopStreamingTiltValues();

        /// <summary>
        /// Same as StopStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(StopStreamingTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Same as StopStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncCallback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback)
        {
            return BeginStopStreamingTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Same as StopStreamingTiltValues() but async.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndStopStreamingTiltValues(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// This is the synchronous request that the Begin/End pair below wraps.
        /// </summary>
        public abstract CalibrationAgeInformation GetCalibrationAgeInformation();

        public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback, object state)
        {
            // It follows the same pattern as BeginGetTiltValues: the abstract method does the work
            // on the helper's call.
            return AsyncHelper.BeginMethod(GetCalibrationAgeInformation, asyncCallback, state);
        }

        public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback)
        {
            return BeginGetCalibrationAgeInformation(asyncCallback, null);
        }

        public virtual CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<CalibrationAgeInformation>(asyncResult);
        }

        /// <summary>
        /// The limit is an int handed straight to the subclass; this class does no range checking.
        /// </summary>
        public abstract void SetCalibrationAgeLimit(int calibrationAgeLimit);

        public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state)
        {
            // calibrationAgeLimit is captured when Begin is called, so the value passed in at that
            // moment is the one applied.
            return AsyncHelper.BeginMethod(SetCalibrationAgeLimit, calibrationAgeLimit, callback, state);
        }

        public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback)
        {
            return BeginSetCalibrationAgeLimit(calibrationAgeLimit, callback, null);
        }

        /// <summary>
        /// This completes either BeginSetCalibrationAgeLimit overload.
        /// </summary>
        public virtual void EndSetCalibrationAgeLimit(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        #endregion Abstract EB members

        #region Deinfed in ISsiInterface

        /// <summary>
        /// Type of this component (see <see cref="InterfaceType"/> for values).
        /// </summary>
        public InterfaceType InterfaceType
        {
            // This is a constant that subclasses cannot override, so every electronic bubble
            // reports the same interface type.
            get{ return InterfaceTypeGnss.ElectronicBubble; }
        }
        #endregion Deinfed in ISsiInterface

    }
}
