using System;
using System.Threading;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// Settings source (GNSS engine) for Brimeto Hub services.
    public class CorrectionDataSourceBrimetoHubSettings :
        ICorrectionDataSourceBrimetoHubSettings
    {
        /// <summary>
        /// Kept exactly as passed in, including null; it cannot change after construction.
        /// </summary>
        private readonly string _brimetoId;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="brimetoId">Brimeto ID associated with Brimeto Hub services.</param>
        public CorrectionDataSourceBrimetoHubSettings(string brimetoId)
        {
            // UseLocalSettings and UseRTXFallBack start on and UseSurveyMonitor starts off;
            // UseSBAS is not set here, so it keeps the bool default of false.
            _brimetoId = brimetoId;
            UseLocalSettings = true;
            UseRTXFallBack = true;
            UseSurveyMonitor = false;
        }

        /// <summary>
        /// The type of correction data source
        /// </summary>
        public CorrectionDataSourceType Type => CorrectionDataSourceType.BrimetoOneCloudService;

        #region Events

        /// <summary>
        /// Backing delegate for ConnectionStatusChanged; null while no handler is attached.
        /// </summary>
        private EventHandler<NtripConnectionStatusChangedEventArgs> _connectionStatusChanged;

        /// Event indicating Connection Status Changed.
        public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            // Adds the handler without a lock. It builds a new combined delegate from a snapshot
            // and publishes it only if the field still holds that snapshot. Otherwise it retries
            // with the value another thread just stored, so concurrent subscriptions are never
            // lost.
            add
            {
                EventHandler<NtripConnectionStatusChangedEventArgs> current = _connectionStatusChanged;
                EventHandler<NtripConnectionStatusChangedEventArgs> original;
                do
                {
                    original = current;
                    var combined = (EventHandler<NtripConnectionStatusChangedEventArgs>)Delegate.Combine(original, value);
                    // CompareExchange returns the value it found. If that differs from the
                    // snapshot, another thread won the race and the loop repeats.
                    current = Interlocked.CompareExchange(ref _connectionStatusChanged, combined, original);
                } while (current != original);
            }
            // Removal uses the same compare-and-retry loop. Removing a handler that was never
            // added leaves the list unchanged, and removing the last one leaves the field null.
            remove
            {
                EventHandler<NtripConnectionStatusChangedEventArgs> current = _connectionStatusChanged;
                EventHandler<NtripConnectionStatusChangedEventArgs> original;
                do
                {
                    original = current;
                    var reduced = (EventHandler<NtripConnectionStatusChangedEventArgs>)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange(ref _connectionStatusChanged, reduced, original);
                } while (current != original);
            }
        }

        #endregion

        /// <summary>
        ///   Enable local network, private network etc.
        /// </summary>
        public virtual bool UseLocalSettings { get; set; }

        /// <summary>
        ///   Enable RTX fall back if we are not able to connect Brimeto to our servers.
        /// </summary>
        public virtual bool UseRTXFallBack { get; set; }

        /// <summary>
        ///   Enable SBAS
        /// </summary>
        public virtual bool UseSBAS { get; set; }

        /// <summary>
        ///   Enable Survey monitor- Synchronize Base and Rover
        /// </summary>
        public virtual bool UseSurveyMonitor { get; set; }

        /// <summary>
        /// Raises ConnectionStatusChanged with this settings object as sender.
        /// </summary>
        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs ntripConnectionStatusChangedEventArgs)
        {
            // The field is read once into a temporary by the null-conditional call, so an
            // unsubscribe racing with this line cannot cause a null dereference. With no
            // subscribers nothing happens.
            _connectionStatusChanged?.Invoke(this, ntripConnectionStatusChangedEventArgs);
        }
    }
}
