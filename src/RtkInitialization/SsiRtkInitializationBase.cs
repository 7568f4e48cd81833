using System;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.RtkInitialization;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RtkInitialization
{
    /// <summary>
    /// This SSI defines all the functions related to reset the filter or the internal states.
    /// </summary>
    /// <seealso cref="Brimeto.Ssi.Interfaces.Gnss.RtkInitialization.ISsiRtkInitialization" />
    /// <seealso cref="Brimeto.Ssi.ISsiInterface" />
    public abstract class SsiRtkInitializationBase : ISsiRtkInitialization
    {
        /// <summary>
        /// Resets the filter or the internal states.
        /// </summary>
        public abstract void Reset();

        /// <summary>
        /// Begins an asynchronous operation.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state object.</param>
        /// <returns>An asynchronous result that references the asynchronous operation.</returns>
        public virtual IAsyncResult BeginReset(AsyncCallback callback, Object state)
        {
            // The reset runs through AsyncHelper rather than on the caller's thread, so an
            // override of Reset must tolerate being invoked from whatever context AsyncHelper
            // uses. Errors it raises are expected to surface from EndReset, not here.
            return AsyncHelper.BeginMethod(Reset, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>An asynchronous result that references the asynchronous operation.</returns>
        public virtual IAsyncResult BeginReset(AsyncCallback callback)
        {
            // This overload only forwards with a null state, so overriding the three-argument
            // BeginReset also changes this one.
            return BeginReset(callback, null);
        }

        /// <summary>
        /// Ends a pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous operation.</param>
        public virtual void EndReset(IAsyncResult asyncResult)
        {
            // Pass the same IAsyncResult returned by BeginReset. This call is where completion is
            // awaited and any failure from Reset is observed.
            AsyncHelper.EndMethod(asyncResult);
        }

        #region Implementation of ISsiBase

        /// <summary>
        /// Gets the type of interface.
        /// </summary>
        /// <value>
        /// The type of interface.
        /// </value>
        public InterfaceType InterfaceType
        {
            // Fixed per class, so every subclass reports the RTK initialization interface type
            // regardless of the Reset it implements.
            get { return InterfaceTypeGnss.RtkInitialization; }
        }

        #endregion
    }
}
