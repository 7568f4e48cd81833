using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// This SSI defines all the functions related to change radio configuration.
    /// </summary>
    /// <seealso cref="Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.ISsiRadioConfigurationGnss" />
    public abstract class SsiRadioConfigurationGnssBase : ISsiRadioConfigurationGnss
    {
        /// <summary>
        /// Lists the radio types supported by the receiver.
        /// </summary>
        /// <returns>
        /// A list of supported radio types.
        /// </returns>
        public abstract IEnumerable<RadioProtocolType> ListSupportedRadioModes();
        /// <summary>
        /// Checks if a radio type is supported.
        /// </summary>
        /// <param name="mode">The radio type to be checked.</param>
        /// <returns>
        ///   <c>true</c> if the radio protocol type is supported.
        /// </returns>
        public virtual bool IsSupported(RadioProtocolType mode)
        {
            // Calls the abstract list afresh on every check. If a derived ListSupportedRadioModes
            // queries the device, each IsSupported call pays that cost. A null return throws here.
            return ListSupportedRadioModes().Contains(mode);
        }

        /// <summary>
        /// Creates a new radio configuration.
        /// </summary>
        /// <param name="mode">The type of radio configuration to be created.</param>
        /// <returns>
        /// A <see cref="Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.IRadioConfigurationGnss" /> parameter
        /// with the given radio radio protocol type.
        /// </returns>
        public abstract IRadioConfigurationGnss CreateRadioConfiguration(RadioProtocolType mode);

        /// <summary>
        /// Gets the radio configuration.
        /// </summary>
        /// <returns>
        /// The current radio configuration.
        /// </returns>
        public abstract IRadioConfigurationGnss GetRadioConfiguration();

        /// <summary>
        /// Begins an asynchronous operation.
        /// </summary>
        /// <param name="asyncCallback">The callback.</param>
        /// <param name="state">The state object.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult" /> that references the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state)
        {
            // GetRadioConfiguration is run through AsyncHelper. The configuration it returns is
            // retrieved only by EndGetRadioConfiguration with this same IAsyncResult.
            return AsyncHelper.BeginMethod(GetRadioConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation.
        /// </summary>
        /// <param name="asyncCallback">The callback.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult" /> that references the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback)
        {
            // Forwards with a null state, so overriding the three-argument overload also changes
            // this one.
            return BeginGetRadioConfiguration(asyncCallback, null);
        }

        /// <summary>
        /// Ends a pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous operation.</param>
        /// <returns>
        /// The requested <see cref="Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.IRadioConfigurationGnss"/>.
        /// </returns>
        public virtual IRadioConfigurationGnss EndGetRadioConfiguration(IAsyncResult asyncResult)
        {
            // The result is returned as IRadioConfigurationGnss. Callers cast it to the concrete
            // radio interface according to its Type. Exceptions from GetRadioConfiguration come
            // out here.
            return AsyncHelper.EndMethod<IRadioConfigurationGnss>(asyncResult);
        }

        /// <summary>
        /// Sets the current radio configuration.
        /// </summary>
        /// <param name="radioConfiguration">The new radio configuration.</param>
        public abstract void SetRadioConfiguration(IRadioConfigurationGnss radioConfiguration);

        /// <summary>
        /// Begins an asynchronous operation.
        /// </summary>
        /// <param name="radioConfiguration">The new radio configuration.</param>
        /// <param name="asyncCallback">The callback.</param>
        /// <param name="state">The state object.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult" /> that references the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration,
            AsyncCallback asyncCallback, object state)
        {
            // The configuration object is handed to SetRadioConfiguration as is. Changes made to
            // it before the operation runs may be seen by the setter.
            return AsyncHelper.BeginMethod(SetRadioConfiguration, radioConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation.
        /// </summary>
        /// <param name="radioConfiguration">The new radio configuration.</param>
        /// <param name="asyncCallback">The callback.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult" /> that references the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration,
            AsyncCallback asyncCallback)
        {
            // Forwards with a null state, so overriding the three-argument overload also changes
            // this one.
            return BeginSetRadioConfiguration(radioConfiguration, asyncCallback, null);
        }

        /// <summary>
        /// Ends a pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous operation.</param>
        public virtual void EndSetRadioConfiguration(IAsyncResult asyncResult)
        {
            // Waits for the set operation to finish and surfaces any failure from
            // SetRadioConfiguration. It must receive the result returned by
            // BeginSetRadioConfiguration.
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
            // Fixed per class, so every subclass reports the radio configuration interface type.
            get { return InterfaceTypeGnss.RadioConfigurationGnss; }
        }

        #endregion

    }
}
