/*
 * Base for RTX quick-start drivers. Subclasses implement three blocking operations: set the
 * reference position, complete, and cancel. This class adds Begin/End wrappers for them through
 * AsyncHelper, tracks the current initialization state and raises RtxInitializationStateChanged.
 * The state starts as Standby and changes only when OnRtxInitializationStateChanged is called,
 * which stores the new state before it notifies handlers. The event's add and remove use a
 * compare-and-swap retry loop, so subscriptions made from several threads at once don't overwrite
 * each other.
 */
using System;
using System.Threading;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.RtxQuickStart;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    public abstract class SsiRtxQuickStartBetaBase : ISsiRtxQuickStartBeta
    {
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeGnss.RtxQuickStartBeta; }
        }

        /// <summary>
        /// Combined delegate of all subscribers, or null when there are none. Add and remove
        /// replace it whole instead of changing it, so a copy taken for raising keeps the
        /// subscriber set of that moment.
        /// </summary>
        private EventHandler<RtxInitializationStateChangedEventArgs> _rtxInitializationStateChangedEvent;
        private RtxInitializationState _currentState;

        public virtual event
            EventHandler<RtxInitializationStateChangedEventArgs>
            RtxInitializationStateChanged
        {
            add
            {
                EventHandler<RtxInitializationStateChangedEventArgs> origHandler;
                EventHandler<RtxInitializationStateChangedEventArgs> newHandler;
                EventHandler<RtxInitializationStateChangedEventArgs> curHandler;

                // Snapshot of the current delegate; the loop below retries if another thread
                // replaces it in the meantime.
                origHandler = _rtxInitializationStateChangedEvent;

                do
                {
                    curHandler = origHandler;
                    newHandler = (EventHandler<RtxInitializationStateChangedEventArgs>)Delegate.Combine(curHandler, value);
                    // Stores newHandler only if the field still equals curHandler, and returns
                    // what the field held. Example: thread A reads H, then thread B stores H+b
                    // first; A's exchange returns H+b instead of H, so A loops and combines onto
                    // H+b, which keeps b.
                    origHandler = Interlocked.CompareExchange(ref _rtxInitializationStateChangedEvent, newHandler, curHandler);
                } while (origHandler != curHandler);
            }
            remove
            {
                EventHandler<RtxInitializationStateChangedEventArgs> origHandler;
                EventHandler<RtxInitializationStateChangedEventArgs> newHandler;
                EventHandler<RtxInitializationStateChangedEventArgs> curHandler;

                origHandler = _rtxInitializationStateChangedEvent;

                do
                {
                    curHandler = origHandler;
                    // Delegate.Remove takes out the last matching occurrence of value. Removing a
                    // handler that isn't subscribed leaves the list as it is, and removing the
                    // only handler gives null.
                    newHandler = (EventHandler<RtxInitializationStateChangedEventArgs>)Delegate.Remove(curHandler, value);
                    origHandler = Interlocked.CompareExchange(ref _rtxInitializationStateChangedEvent, newHandler, curHandler);
                } while (origHandler != curHandler);
            }
        }

        public virtual RtxInitializationState CurrentState
        {
            get { return _currentState; }
            // Private, so outside the constructor only OnRtxInitializationStateChanged can change
            // the state.
            private set { _currentState = value; }
        }

        protected SsiRtxQuickStartBetaBase()
        {
            // Set here so CurrentState reads Standby until the first state change is raised.
            CurrentState = RtxInitializationState.Standby;
        }

        public abstract void InitRtxReferencePosition(Coordinates coordinates);
        public abstract void CompleteInitialization();
        public abstract void CancelInitRtxReferencePosition();

        public virtual IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<Coordinates>(InitRtxReferencePosition, coordinates, callback, state);
        }

        public virtual IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback)
        {
            return BeginInitRtxReferencePosition(coordinates, callback, null);
        }

        public virtual void EndInitRtxReferencePosition(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Uses the non-generic BeginMethod, since CompleteInitialization takes no argument.
        /// </summary>
        public virtual IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(CompleteInitialization, asyncCallback, state);
        }

        public virtual IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback)
        {
            return BeginCompleteInitialization(asyncCallback, null);
        }

        public virtual void EndCompleteInitialization(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(CancelInitRtxReferencePosition, asyncCallback, state);
        }

        public virtual IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback)
        {
            return BeginCancelInitRtxReferencePosition(asyncCallback, null);
        }

        public virtual void EndCancelInitRtxReferencePosition(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Subclasses call this to publish a state. It raises the event even when the state equals
        /// the current one, because it makes no comparison.
        /// </summary>
        protected virtual void OnRtxInitializationStateChanged(RtxInitializationState state)
        {
            // Stored before the handlers run, so a handler that reads CurrentState sees the new
            // state.
            CurrentState = state;
            // Copied to a local, so a handler removed on another thread between the check and the
            // call cannot leave it null.
            var handler = _rtxInitializationStateChangedEvent;
            if (handler != null)
            {
                // Handlers run one after another on the calling thread, in the order they
                // subscribed. An exception from one of them stops the rest and goes back to the
                // caller.
                handler(this,
                        new RtxInitializationStateChangedEventArgs(state));
            }
        }
    }
}
