namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    using System;
    using Brimeto.Ssi.Interfaces.Gnss;

    public abstract partial class SsiOptionCodeBase : ISsiOptionCode
    {
        #region ISsiOptionCode Members

        /// <summary>
        /// Asynchronously installs an option code in the gnss receiver.
        /// </summary>
        /// <param name="code">The option code to be installed</param>
        /// <param name="asyncCallback">The AsyncCallback delegate that represents the user's Callback method</param>
        public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback)
        {
            // Convenience overload that passes a null state object.
            return this.BeginInstallOptionCode(code, asyncCallback, null);
        }

        /// <summary>
        /// Asynchronously installs an option code in the gnss receiver.
        /// </summary>
        /// <param name="code">The option code to be installed</param>
        /// <param name="asyncCallback">The AsyncCallback delegate that represents the user's Callback method</param>
        /// <param name="state">An object state that represents this specific asynchronous request.</param>
        public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback, object state)
        {
            // Runs the abstract synchronous InstallOptionCode, so a derived driver only has to
            // implement that one method to get the asynchronous pair.
            return AsyncHelper.BeginMethod(this.InstallOptionCode, code, asyncCallback, state);
        }

        /// <summary>
        /// Manages the termination of an asynchronous operation
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult object resulting from the asynchronous call</param>
        public virtual void EndInstallOptionCode(IAsyncResult asyncResult)
        {
            // Pass the IAsyncResult returned by BeginInstallOptionCode so the operation started
            // there is completed.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }
}
