/*
 * Holds the dial-up modem settings shared by GSM correction data sources (an initialization
 * command, a dial command and a dial-in number) and raises a dial-in status event. Handlers are
 * added and removed through a lock-free compare-and-swap loop. OnDialInStatusChanged, reachable
 * only inside the assembly, passes status changes to whatever handlers are attached at that
 * moment.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data settings abstract class to define GSM internal and GSM external correction data sources.
    /// </summary>
    public abstract class CorrectionDataSourceGSMBaseSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceGSMBaseSettings
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats">List of supported input CorrectionDataFormats</param>
        protected CorrectionDataSourceGSMBaseSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }
        #endregion

        #region Events
        private EventHandler<DialInStatusChangedEventArgs> _dialInStatusChanged;
        /// Event indicating Dial In Status Changed.
        public virtual event EventHandler<DialInStatusChangedEventArgs> DialInStatusChanged
        {
            // Builds a combined delegate from a snapshot and stores it only if the field still
            // holds that snapshot. If threads A and B both read null and A stores first, B's
            // exchange returns A's handler, so B loops and combines onto it, keeping both.
            add
            {
                EventHandler<DialInStatusChangedEventArgs> current = _dialInStatusChanged;
                EventHandler<DialInStatusChangedEventArgs> original;
                do
                {
                    original = current;
                    var combined = (EventHandler<DialInStatusChangedEventArgs>)Delegate.Combine(original, value);
                    // CompareExchange returns the field's prior value; equality with original
                    // means this thread's write took effect.
                    current = System.Threading.Interlocked.CompareExchange(ref _dialInStatusChanged, combined, original);
                } while (current != original);
            }
            // Uses the same retry loop; removing a handler that is not attached leaves the
            // delegate unchanged, so the swap succeeds at once.
            remove
            {
                EventHandler<DialInStatusChangedEventArgs> current = _dialInStatusChanged;
                EventHandler<DialInStatusChangedEventArgs> original;
                do
                {
                    original = current;
                    var reduced = (EventHandler<DialInStatusChangedEventArgs>)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _dialInStatusChanged, reduced, original);
                } while (current != original);
            }
        }
        #endregion

        #region ICorrectionDataSourceGSMBase implementation
        /// <summary>
        /// Modem initialization command.
        /// </summary>
        public virtual string DialInitCommand { get; set; }
        /// <summary>
        /// Dial command.
        /// </summary>
        public virtual string DialCommand { get; set; }
        /// <summary>
        /// Dial in number.
        /// </summary>
        public virtual string DialInNumber { get; set; }
        #endregion

        internal void OnDialInStatusChanged(DialInStatusChangedEventArgs dialInStatusChangedEventArgs)
        {
			// The field is read once, so a handler removed concurrently cannot null it between the
			// check and the call.
			_dialInStatusChanged?.Invoke(this, dialInStatusChangedEventArgs);
        }
    }
}
