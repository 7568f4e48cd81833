using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.ElectronicBubble;
using Brimeto.Ssi.Interfaces;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
	/// <summary>
	/// Abstract base class used for implementing electronic bubble interface beta.
	/// </summary>
	public abstract class SsiElectronicBubbleBetaBase : ISsiElectronicBubbleBeta
	{
      /// <summary>
      /// Create a new instance of SsiElectronicBubbleBetaBase
      /// </summary>
      /// <param name="defaultState">Electronic bubble default state</param>
      public SsiElectronicBubbleBetaBase(ElectronicBubbleState defaultState)
      {
         // The constructor assigns the field directly, so no ElectronicBubbleStateChanged event is
         // raised for the starting state, and later changes compare against this value.
         this.ElectronicBubbleState = defaultState;
      }

      #region ISsiInterface Members

      /// <summary>
      /// Implementation of the streaming state
      /// </summary>
      private StreamingState _streamingState = StreamingState.Disabled;

      /// <summary>
      /// Implementation Streaming state events
      /// </summary>
      private EventHandler<StreamingStateChangedEventArgs> _streamingStateChanged;

      /// <summary>
      /// This event is raised each time when the streaming state has been changed 
      /// </summary>
      public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
      {
         add
         {
            // The add accessor swaps in the combined delegate with a compare-and-swap loop, so
            // concurrent subscribers on other threads never overwrite each other's handlers.
            EventHandler<StreamingStateChangedEventArgs> originalHandler = null;
            EventHandler<StreamingStateChangedEventArgs> currentHandler = _streamingStateChanged;

            do
            {
               originalHandler = currentHandler;      
               EventHandler<StreamingStateChangedEventArgs> newHandler = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Combine(originalHandler, value);
               // CompareExchange returns the value it found; if that differs from originalHandler,
               // another thread changed the list first and the loop retries with the newer value.
               currentHandler = Interlocked.CompareExchange(ref _streamingStateChanged, newHandler, originalHandler);
            }
            while (originalHandler != currentHandler);
         }
         remove
         {
            // The remove accessor mirrors add; removing a handler that was never subscribed leaves
            // the list unchanged and the loop still ends after one pass.
            EventHandler<StreamingStateChangedEventArgs> originalHandler = null;
            EventHandler<StreamingStateChangedEventArgs> currentHandler = _streamingStateChanged;

            do
            {
               originalHandler = currentHandler;      
               EventHandler<StreamingStateChangedEventArgs> newHandler = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Remove(originalHandler, value);
               currentHandler = Interlocked.CompareExchange(ref _streamingStateChanged, newHandler, originalHandler);
            }
            while (originalHandler != currentHandler);
         }
      }

      /// <summary>
      /// Gets the streaming state.
      /// </summary>
      /// <value>The streaming state.</value>
      public StreamingState StreamingState
      {
           get
           { 
               return _streamingState; 
           }
           protected set
           {
               // The event is raised on every assignment, even when the new state equals the old
               // one, unlike the bubble state which is raised only on a real change.
               _streamingState = value;
               OnStreamingStateChanged(value);
           }
      }

      /// <summary>
      /// Handles the case where the streaming state has changed
      /// </summary>
      /// <param name="streamingState">New streaming state</param>
      private void OnStreamingStateChanged(StreamingState streamingState)
      {
         // The delegate is copied to a local first so a handler removed on another thread between
         // the null check and the call cannot cause a NullReferenceException.
         EventHandler<StreamingStateChangedEventArgs> handler = _streamingStateChanged;
   
         if (handler != null)
         {
            handler(this, new StreamingStateChangedEventArgs(streamingState));
         }
      }

      #endregion

      /// <summary>
      /// Implementation of the electronic bubble state
      /// </summary>
      private ElectronicBubbleState _electronicBubbleState;

      /// <summary>
      /// Event handler for electronic bubble state changed event
      /// </summary>
      private EventHandler<ElectronicBubbleStateChangedEventArgs> _electronicBubbleStateChanged;

      /// <summary>
      /// Event that is raised each time when the electronic bubble state has been changed 
      /// </summary>
      public virtual event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged
      {
         add
         {
            // Same lock-free compare-and-swap subscription as the streaming state event;
            // overriding this virtual event must keep the same backing field or
            // OnElectronicBubbleStateChanged will not reach the new subscribers.
            EventHandler<ElectronicBubbleStateChangedEventArgs> originalHandler = null;
            EventHandler<ElectronicBubbleStateChangedEventArgs> currentHandler = _electronicBubbleStateChanged;

            do
            {
               originalHandler = currentHandler;      
               EventHandler<ElectronicBubbleStateChangedEventArgs> newHandler = (EventHandler<ElectronicBubbleStateChangedEventArgs>)Delegate.Combine(originalHandler, value);
               currentHandler = Interlocked.CompareExchange(ref _electronicBubbleStateChanged, newHandler, originalHandler);
            }
            while (originalHandler != currentHandler);
         }
         remove
         {
            EventHandler<ElectronicBubbleStateChangedEventArgs> originalHandler = null;
            EventHandler<ElectronicBubbleStateChangedEventArgs> currentHandler = _electronicBubbleStateChanged;

            do
            {
               originalHandler = currentHandler;      
               EventHandler<ElectronicBubbleStateChangedEventArgs> newHandler = (EventHandler<ElectronicBubbleStateChangedEventArgs>)Delegate.Remove(originalHandler, value);
               currentHandler = Interlocked.CompareExchange(ref _electronicBubbleStateChanged, newHandler, originalHandler);
            }
            while (originalHandler != currentHandler);
         }
      }

      /// <summary>
      /// Gets the current electronic bubble state.
      /// </summary>
      /// <value>Curret electronic bubble status</value>
      public ElectronicBubbleState ElectronicBubbleState
      {
         get
         { 
             return _electronicBubbleState; 
         }
         private set
         {
             // Kept private so only the constructor and OnElectronicBubbleStateChanged can change
             // the state, which keeps the change check and the event together.
             _electronicBubbleState = value;
         }
      }

      /// <summary>
      /// Event that is raised each time when the tilt values has been changed.
      /// </summary>
      public virtual event EventHandler<TiltValuesChangedEventArgs> TiltValuesChanged
      {
         add
         {
            // Same compare-and-swap subscription as the other events, using the _tiltValuesChanged
            // field declared further down.
            EventHandler<TiltValuesChangedEventArgs> originalHandler = null;
            EventHandler<TiltValuesChangedEventArgs> currentHandler = _tiltValuesChanged;

            do
            {
               originalHandler = currentHandler;      
               EventHandler<TiltValuesChangedEventArgs> newHandler = (EventHandler<TiltValuesChangedEventArgs>)Delegate.Combine(originalHandler, value);
               currentHandler = Interlocked.CompareExchange(ref _tiltValuesChanged, newHandler, originalHandler);
            }
            while (originalHandler != currentHandler);
         }
         remove
         {
            EventHandler<TiltValuesChangedEventArgs> originalHandler = null;
            EventHandler<TiltValuesChangedEventArgs> currentHandler = _tiltValuesChanged;

            do
            {
               originalHandler = currentHandler;      
               EventHandler<TiltValuesChangedEventArgs> newHandler = (EventHandler<TiltValuesChangedEventArgs>)Delegate.Remove(originalHandler, value);
               currentHandler = Interlocked.CompareExchange(ref _tiltValuesChanged, newHandler, originalHandler);
            }
            while (originalHandler != currentHandler);
         }
      }

      /// <summary>
      /// Handles the case where the electronic bubble state has changed
      /// </summary>
      /// <param name="bubbleState">New electronic bubble state</param>
      protected void OnElectronicBubbleStateChanged(ElectronicBubbleState bubbleState)
      {
         // Repeated reports of the same state are dropped, so subscribers see only real
         // transitions.
         if (this.ElectronicBubbleState != bubbleState)
         {
            this.ElectronicBubbleState = bubbleState;

            // The field is copied to a local, so a handler removed on another thread between the
            // check and the call cannot leave it null.
            var handler = this._electronicBubbleStateChanged;
            if (handler != null)
            {
               handler(this, new ElectronicBubbleStateChangedEventArgs(bubbleState));
            }
         }
      }
      /// <summary>
      /// Event handler for Electronic bubble tilt value changed event
      /// </summary>
      private EventHandler<TiltValuesChangedEventArgs> _tiltValuesChanged;

      /// <summary>
      /// Handles the case when tilt values has changed
      /// </summary>
      /// <param name="tiltValues">Tilt values</param>
      protected void OnTiltValuesChanged(TiltValues tiltValues)
      {
         // Raised for every reading passed in, with no comparison against the previous values; the
         // field is copied to a local, as in OnElectronicBubbleStateChanged.
         var handler = this._tiltValuesChanged;
         if (handler != null)
         {
            handler(this, new TiltValuesChangedEventArgs(tiltValues));
         }
      }

      #region Asynchronous methods

      /// <summary>
      /// Begins an asynchronous operation to get the current tilt values
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the operation is complete.</param>
      /// <param name="state">A user-provided object that distinguishes this particular asynchronous get tilt values request from other requests.</param>
      /// <returns>An IAsyncResult that represents the asynchronous get tilt values operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback, object state)
      {
          // The Begin methods wrap the abstract synchronous methods, so a derived class only
          // implements the synchronous form; any exception it throws is expected to surface from
          // the matching End call.
          return AsyncHelper.BeginMethod(this.GetTiltValues, asyncCallback, state);
      }

      /// <summary>
      /// Begins an asynchronous operation to get the current tilt values
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the operation is complete.</param>
      /// <returns>An IAsyncResult that represents the asynchronous get tilt values operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback)
      {
          // Overloads without state forward null as the user state.
          return this.BeginGetTiltValues(asyncCallback, null);
      }

      /// <summary>
      /// Waits for the pending asynchronous get tilt values operation to complete.
      /// </summary>
      /// <param name="asyncResult">The reference to the pending asynchronous get tilt values request to finish.</param>
      /// <returns>Tilt values.</returns>
      public virtual TiltValues EndGetTiltValues(IAsyncResult asyncResult)
      {
          // The type argument must match the Func<TiltValues> passed to BeginMethod for this same
          // asyncResult.
          return AsyncHelper.EndMethod<TiltValues>(asyncResult);
      }

      /// <summary>
      /// Begins an asynchronous operation to start streaming tilt values. Tilt values will arrive in the <see cref="TiltValuesChanged"/> event.
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the start streaming tilt value operation is complete.</param>
      /// <param name="state">A user-provided object that distinguishes this particular asynchronous start streaming tilt values operation from other requests.</param>
      /// <returns>An IAsyncResult that represents the asynchronous start streaming tilt values operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback, object state)
      {
          return AsyncHelper.BeginMethod(this.StartStreamingTiltValues, asyncCallback, state);
      }

      /// <summary>
      /// Begins an asynchronous operation to start streaming tilt values. Tilt values will arrive in the <see cref="TiltValuesChanged"/> event.
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the start streaming tilt values operation is complete.</param>
      /// <returns>An IAsyncResult that represents the asynchronous start streaming tilt values operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback)
      {
          return this.BeginStartStreamingTiltValues(asyncCallback, null);
      }

      /// <summary>
      /// Begins an asynchronous operation to start streaming tilt values with a defined streaming rate. Tilt values will arrive in the <see cref="TiltValuesChanged"/> event.
      /// </summary>
      /// <param name="tiltRate">Tilt values streaming rate</param>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the start streaming tilt values operation is complete.</param>
      /// <param name="state">A user-provided object that distinguishes this particular asynchronous start streaming tilt values operation from other requests.</param>
      /// <returns>An IAsyncResult that represents the asynchronous start streaming tilt values complete operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginStartStreamingTiltValues(TiltRate tiltRate, AsyncCallback asyncCallback, object state)
      {
          // The rate is passed through BeginMethod as the argument of the Action<TiltRate>, so the
          // overload taking a rate is the one that runs.
          return AsyncHelper.BeginMethod(this.StartStreamingTiltValues, tiltRate, asyncCallback, state);
      }

      /// <summary>
      /// Begins an asynchronous operation to start streaming tilt values with a defined streaming rate. Tilt values will arrive in the <see cref="TiltValuesChanged"/> event.
      /// </summary>
      /// <param name="tiltRate">Tilt values streaming rate</param>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the start streaming tilt values operation is complete.</param>
      /// <returns>An IAsyncResult that represents the asynchronous start streaming tilt values complete operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginStartStreamingTiltValues(TiltRate tiltRate, AsyncCallback asyncCallback)
      {
          return this.BeginStartStreamingTiltValues(tiltRate, asyncCallback, null);
      }

      /// <summary>
      /// Waits for the pending asynchronous start streaming tilt values operation to complete.
      /// </summary>
      /// <param name="asyncResult">The reference to the pending asynchronous start streaming tilt values request to finish.</param>
      public virtual void EndStartStreamingTiltValues(IAsyncResult asyncResult)
      {
          // Must be given the IAsyncResult returned by BeginStartStreamingTiltValues; it blocks
          // until StartStreamingTiltValues has finished.
          AsyncHelper.EndMethod(asyncResult);
      }

      /// <summary>
      /// Begins an asynchronous operation to stop streaming tilt values.
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the stop streaming tilt values operation is complete.</param>
      /// <param name="state">A user-provided object that distinguishes this particular asynchronous stop streaming tilt values request from other requests.</param>
      /// <returns>An IAsyncResult that represents the asynchronous stop streaming tilt values operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback, object state)
      {
          return AsyncHelper.BeginMethod(this.StopStreamingTiltValues, asyncCallback, state);
      }

      /// <summary>
      /// Begins an asynchronous operation to stop streaming tilt values.
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the stop streaming tilt values operation is complete.</param>
      /// <returns>An IAsyncResult that represents the asynchronous stop streaming tilt values operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback)
      {
          return this.BeginStopStreamingTiltValues(asyncCallback, null);
      }

      /// <summary>
      /// Waits for the pending asynchronous stop streaming tilt values operation to complete.
      /// </summary>
      /// <param name="asyncResult">The reference to the pending asynchronous stop streaming tilt values request to finish.</param>
      public virtual void EndStopStreamingTiltValues(IAsyncResult asyncResult)
      {
          AsyncHelper.EndMethod(asyncResult);
      }

      /// <summary>
      /// Begins an asynchronous operation to get the calibration age information.
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the get calibration age information is complete.</param>
      /// <param name="state">A user-provided object that distinguishes this particular asynchronous get calibration age information request from other requests.</param>
      /// <returns>
      ///     An IAsyncResult that represents the asynchronous get calibration age information operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback, object state)
      {
          return AsyncHelper.BeginMethod(this.GetCalibrationAgeInformation, asyncCallback, state);
      }

      /// <summary>
      /// Begins an asynchronous operation to get the calibration age information.
      /// </summary>
      /// <param name="asyncCallback">An optional asynchronous callback, to be called when the get calibration age information is complete.</param>
      /// <returns>An IAsyncResult that represents the asynchronous get calibration age information operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback)
      {
          return this.BeginGetCalibrationAgeInformation(asyncCallback, null);
      }

      /// <summary>
      /// Waits for the pending asynchronous get calibration age information operation to complete.
      /// </summary>
      /// <param name="asyncResult">The reference to the pending asynchronous get calibration age information request to finish.</param>
      public virtual CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult)
      {
          return AsyncHelper.EndMethod<CalibrationAgeInformation>(asyncResult);
      }

      /// <summary>
      /// Begins an asynchronous operation to set the calibration age limit.
      /// </summary>
      /// <param name="calibrationAgeLimit">Calibration age limit</param>
      /// <param name="callback">An optional asynchronous callback, to be called when the set calibration age limit is complete.</param>
      /// <param name="state">A user-provided object that distinguishes this particular asynchronous set calibration age limit request from other requests.</param>
      /// <returns>An IAsyncResult that represents the asynchronous set calibration age limit operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state)
      {
          // The limit is passed unchanged; any range check belongs to SetCalibrationAgeLimit in
          // the derived class.
          return AsyncHelper.BeginMethod(this.SetCalibrationAgeLimit, calibrationAgeLimit, callback, state);
      }

      /// <summary>
      /// Begins an asynchronous operation to set the calibration age limit.
      /// </summary>
      /// <param name="calibrationAgeLimit">Calibration age limit</param>
      /// <param name="callback">An optional asynchronous callback, to be called when the set calibration age limit is complete.</param>
      /// <returns>An IAsyncResult that represents the asynchronous set calibration age limit operation, which could still be pending.</returns>
      public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback)
      {
          return this.BeginSetCalibrationAgeLimit(calibrationAgeLimit, callback, null);
      }

      /// <summary>
      /// Waits for the pending asynchronous set calibration age limit operation to complete.
      /// </summary>
      /// <param name="asyncResult">The reference to the pending asynchronous set calibration age limit  request to finish.</param>
      public virtual void EndSetCalibrationAgeLimit(IAsyncResult asyncResult)
      {
          AsyncHelper.EndMethod(asyncResult);
      }
      #endregion

      /// <summary>
      /// Returns current tilt values
      /// </summary>
      /// <returns>Tilt values</returns>
      public abstract TiltValues GetTiltValues();

      /// <summary>
      /// Start streaming tilt values. Tilt values will arrive in the <see cref="TiltValuesChanged"/> event.
      /// </summary>
      public abstract void StartStreamingTiltValues();

      /// <summary>
      /// Start streaming tilt values with a defined streaming rate. Tilt values will arrive in the <see cref="TiltValuesChanged"/> event.
      /// </summary>
      /// <param name="tiltRate">Tilt values streaming rate</param>
      public abstract void StartStreamingTiltValues(TiltRate tiltRate);

      /// <summary>
      /// Stop streaming tilt values.
      /// </summary>
      public abstract void StopStreamingTiltValues();

      /// <summary>
      /// Returns the calibration age information
      /// </summary>
      /// <returns>Calibration age information</returns>
      public abstract CalibrationAgeInformation GetCalibrationAgeInformation();

      /// <summary>
      /// Set calibration age limit
      /// </summary>
      /// <param name="calibrationAgeLimit">Calibration age limit</param>
      public abstract void SetCalibrationAgeLimit(int calibrationAgeLimit);

      /// <summary>
      /// Returns the intertace type.
      /// </summary>
      /// <value>The interface type.</value>
      public InterfaceType InterfaceType
      {
          // Fixed for every derived class, so each instance is always reported as the
          // ElectronicBubbleBeta interface.
          get { return InterfaceTypeGnss.ElectronicBubbleBeta; }
      }
   }
}
