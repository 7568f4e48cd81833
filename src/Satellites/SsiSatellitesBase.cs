/*
 * Supplies the shared plumbing of a satellites interface, so a device-specific subclass implements
 * only the synchronous operations: reading and writing the mask, starting and stopping streaming,
 * enabling a satellite, resetting tracking and listing what it supports. Each gets Begin/End
 * wrappers that pass the abstract method to AsyncHelper, with End taking the IAsyncResult from
 * Begin. Subclasses report through two channels: assigning CurrentStreamingState raises
 * StreamingStateChanged, and OnSatellitesUpdate raises SatellitesUpdate. Both events keep handlers
 * in private fields updated by compare-and-swap loops, so concurrent subscribing loses no handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    ///<inheritdoc/>
    public abstract class SsiSatellitesBase : ISsiSatellites
    {
        private StreamingState _currentStreamingState;

        /// <summary>
        /// Constructs an instance of <see cref="SsiSatellitesBase"/> and initializes <see cref="CurrentStreamingState"/> to <see cref="StreamingState.Stopped"/>.
        /// </summary>
        protected SsiSatellitesBase()
        {
            // Sets the field directly rather than through the property, so no
            // StreamingStateChanged event is raised for the initial Stopped state.
            _currentStreamingState = StreamingState.Stopped;
        }

        /// <summary>
        /// Combined delegate of all StreamingStateChanged handlers; null while none are subscribed.
        /// </summary>
        private EventHandler<StreamingStateChangedEventArgs> _streamingStateChanged;

        /// <inheritdoc/>
        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            add
            {
                EventHandler<StreamingStateChangedEventArgs> handler;
                // Lock-free add: take a snapshot, build the combined delegate from it, and publish
                // it only if the field still holds the snapshot.
                EventHandler<StreamingStateChangedEventArgs> prevHandler = _streamingStateChanged;
                do
                {
                    handler = prevHandler;
                    EventHandler<StreamingStateChangedEventArgs> newHandler = (EventHandler<StreamingStateChangedEventArgs>) Delegate.Combine(handler, value);
                    // CompareExchange returns the field's value before the attempt. If another
                    // thread changed the field after the snapshot, that value differs from
                    // handler, so the new delegate is discarded and the loop retries. Example:
                    // threads A and B both read null; A stores its handler, B's exchange fails and
                    // returns A's handler, and B's retry combines onto it, so both stay
                    // subscribed.
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _streamingStateChanged, newHandler, handler);
                }
                while (handler != prevHandler);
            }

            remove
            {
                EventHandler<StreamingStateChangedEventArgs> handler;
                EventHandler<StreamingStateChangedEventArgs> prevHandler = _streamingStateChanged;
                do
                {
                    handler = prevHandler;
                    // Delegate.Remove returns the list unchanged when value is not subscribed, and
                    // null once the last handler is removed, which makes the raise method skip the
                    // call.
                    EventHandler<StreamingStateChangedEventArgs> newHandler = (EventHandler<StreamingStateChangedEventArgs>) Delegate.Remove(handler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _streamingStateChanged, newHandler, handler);
                }
                while (handler != prevHandler);
            }
        }

        ///<inheritdoc/>
        public StreamingState CurrentStreamingState
        {
            get
            {
                return _currentStreamingState;
            }
            // Every assignment raises the event, even when the new state equals the old one. The
            // field is written first, so handlers reading CurrentStreamingState see the new value.
            protected set
            {
                _currentStreamingState = value;
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        private void OnStreamingStateChanged(Object sender, StreamingStateChangedEventArgs args)
        {
            // Handlers run synchronously on the thread that set the state, so an exception from a
            // handler propagates out of the setter after the new state is already stored.
            EventHandler<StreamingStateChangedEventArgs> handler = _streamingStateChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
        
        /// <summary>
        /// Handlers for SatellitesUpdate, kept with the same compare-and-swap loops as the
        /// streaming event. The event is virtual; if a subclass overrides it with accessors that
        /// store elsewhere, OnSatellitesUpdate still reads only this field.
        /// </summary>
        private EventHandler<SatelliteUpdateEventArgs> _satellitesUpdate;

        ///<inheritdoc/>
        public virtual event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate
        {
            add
            {
                EventHandler<SatelliteUpdateEventArgs> handler;
                EventHandler<SatelliteUpdateEventArgs> prevHandler = _satellitesUpdate;
                do
                {
                    handler = prevHandler;
                    EventHandler<SatelliteUpdateEventArgs> newHandler = (EventHandler<SatelliteUpdateEventArgs>)Delegate.Combine(handler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _satellitesUpdate, newHandler, handler);
                } while (handler != prevHandler);
            }

            remove
            {
                EventHandler<SatelliteUpdateEventArgs> handler;
                EventHandler<SatelliteUpdateEventArgs> prevHandler = _satellitesUpdate;
                do
                {
                    handler = prevHandler;
                    EventHandler<SatelliteUpdateEventArgs> newHandler = (EventHandler<SatelliteUpdateEventArgs>)Delegate.Remove(handler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _satellitesUpdate, newHandler, handler);
                } while (handler != prevHandler);
            }
        }

        ///<inheritdoc/>
        public virtual Boolean IsSupported(SatelliteMaskParameterType saelliteMaskParameterType)
        {
            // Asks the subclass for its list on every call and scans it with LINQ Contains, so
            // cost grows with the list length, and a subclass returning null makes this throw
            // ArgumentNullException.
            return ListSupportedSatelliteMaskParameterTypes().Contains(saelliteMaskParameterType);
        }

        ///<inheritdoc/>
        public abstract IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes();

        ///<inheritdoc/>
        public abstract ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType);

        ///<inheritdoc/>
        public virtual IAsyncResult BeginGetSatelliteMask(AsyncCallback callback, Object state)
        {
            // The mask is read back by passing the returned IAsyncResult to EndGetSatelliteMask.
            return AsyncHelper.BeginMethod(GetSatelliteMask, callback, state);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginGetSatelliteMask(AsyncCallback callback)
        {
            // The short Begin overloads forward a null state to the full overload, so a subclass
            // overriding the full one changes both.
            return BeginGetSatelliteMask(callback, null);
        }

        ///<inheritdoc/>
        public abstract SatelliteMask GetSatelliteMask();

        ///<inheritdoc/>
        public virtual SatelliteMask EndGetSatelliteMask(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<SatelliteMask>(asyncResult);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback, Object state)
        {
            // Passes the mask to AsyncHelper together with SetSatelliteMask, along with the
            // caller's callback and state.
            return AsyncHelper.BeginMethod(SetSatelliteMask, satelliteMask, callback, state);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback)
        {
            return BeginSetSatelliteMask(satelliteMask, callback, null);
        }

        ///<inheritdoc/>
        public abstract void SetSatelliteMask(SatelliteMask satelliteMask);

        ///<inheritdoc/>
        public virtual void EndSetSatelliteMask(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback, Object state)
        {
            // Starting and stopping only wrap the subclass methods. The base never changes
            // CurrentStreamingState itself, so a subclass must set it to raise
            // StreamingStateChanged.
            return AsyncHelper.BeginMethod(StartSatelliteStreaming, callback, state);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback)
        {
            return BeginStartSatelliteStreaming(callback, null);
        }

        ///<inheritdoc/>
        public abstract void StartSatelliteStreaming();
        
        ///<inheritdoc/>
        public virtual void EndStartSatelliteStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback, Object state)
        {
            return AsyncHelper.BeginMethod(StopSatelliteStreaming, callback, state);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback)
        {
            return BeginStopSatelliteStreaming(callback, null);
        }

        ///<inheritdoc/>
        public abstract void StopSatelliteStreaming();

        ///<inheritdoc/>
        public virtual void EndStopSatelliteStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, Boolean enabled, AsyncCallback callback, Object state)
        {
            return AsyncHelper.BeginMethod(SetSatelliteEnabled, satellite, enabled, callback, state);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, Boolean enabled, AsyncCallback callback)
        {
            return BeginSetSatelliteEnabled(satellite, enabled, callback, null);
        }

        ///<inheritdoc/>
        public abstract void SetSatelliteEnabled(ISatellite satellite, Boolean enabled);

        ///<inheritdoc/>
        public virtual void EndSetSatelliteEnabled(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        ///<inheritdoc/>
        public virtual Boolean IsSupported(SatelliteType satelliteType)
        {
            // Same lookup as the mask-parameter overload, against ListSupportedSatelliteTypes
            // instead.
            return ListSupportedSatelliteTypes().Contains(satelliteType);
        }

        /// <inheritdoc/>
        public abstract IEnumerable<SatelliteType> ListSupportedSatelliteTypes();

        ///<inheritdoc/>
        public abstract void ResetSatelliteTracking();

        ///<inheritdoc/>
        public virtual IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback, Object state)
        {
            // EndResetSatelliteTracking returns nothing and serves only to complete the operation
            // through AsyncHelper.
            return AsyncHelper.BeginMethod(ResetSatelliteTracking, callback, state);
        }

        ///<inheritdoc/>
        public virtual IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback)
        {
            return BeginResetSatelliteTracking(callback, null);
        }

        ///<inheritdoc/>
        public virtual void EndResetSatelliteTracking(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Raises the <see cref="SatellitesUpdate"/> event with the provided <see cref="ISatelliteContainer"/>.
        /// </summary>
        /// <param name="container"></param>
        protected void OnSatellitesUpdate(ISatelliteContainer container)
        {
            // Copied to a local so an unsubscribe between the check and the call cannot leave a
            // null delegate to invoke. Handlers run synchronously on the caller's thread.
            EventHandler<SatelliteUpdateEventArgs> handler = _satellitesUpdate;
            // The sender is always this instance, and the container is wrapped unchanged; with no
            // subscribers the container is simply dropped.
            if (handler != null)
            {
                handler(this, new SatelliteUpdateEventArgs(container));
            }
        }

        /// <summary>
        /// Returns Ssi.Interface type <see cref="InterfaceTypeGnss.Satellites"/>.
        /// </summary>
        public InterfaceType InterfaceType
        {
            // Constant identifying this object as the satellites interface, independent of device
            // or streaming state.
            get { return InterfaceTypeGnss.Satellites; }
        }
    }
}
