/*
 * Gives NMEA output drivers a common base: derived classes list the device ports they support,
 * create settings for a port and apply them, while this class adds the asynchronous Begin/End
 * wrapper for configuration via AsyncHelper, a null-checked support test, a typed settings factory
 * that routes through the untyped one, and a helper that raises NmeaOutputEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.NMEAOutput;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.NMEA
{
	/// <summary>
	/// Base class implementing the interface <see cref="ISsiNmeaOutputBeta"/>.
	/// </summary>
	public abstract class SsiNmeaOutputBetaBase : ISsiNmeaOutputBeta
	{
		/// <inheritdoc />
		public virtual event EventHandler<NmeaOutputEventArgs> NmeaOutputEvent;

		/// <inheritdoc />
		public abstract IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort();			
			
		/// <inheritdoc />
		public virtual bool IsSupported(NmeaDevicePort nmeaOutputType)
		{
			// A null port is rejected here before the derived class's list is enumerated.
			if (nmeaOutputType == null)
			{
				throw new ArgumentNullException("nmeaOutputType");
			}

			// Enumerates the supported ports on every call and compares with default equality for
			// NmeaDevicePort.
			return ListSupportedNmeaDevicePort().Contains(nmeaOutputType);
		}

		/// <inheritdoc />
		public abstract void ConfigureNmeaOutput(INmeaOutputSettings outputSettings);

		/// <inheritdoc />
		public virtual IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback, Object state)
		{
			return AsyncHelper.BeginMethod(ConfigureNmeaOutput, nmeaOutputSettings, asyncCallback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback)
		{
			return BeginConfigureNmeaOutput(nmeaOutputSettings, asyncCallback, null);
		}

		/// <inheritdoc />
		public abstract INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort);

		/// <inheritdoc />
		public virtual TNmeaOutputSetting CreateNmeaOutputSettings<TNmeaOutputSetting>(NmeaDevicePort<TNmeaOutputSetting> nmeaOutputType) where TNmeaOutputSetting : INmeaOutputSettings
		{
			// Casts the typed port down to NmeaDevicePort, calls the abstract factory, then casts
			// the result to TNmeaOutputSetting; if the derived factory returns some other settings
			// type, this cast throws InvalidCastException.
			return (TNmeaOutputSetting)CreateNmeaOutputSettings((NmeaDevicePort)nmeaOutputType);
		}

		/// <inheritdoc />
		public virtual void EndConfigureNmeaOutput(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		/// Raises the <see cref="NmeaOutputEvent"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnNmeaOutputEvent(NmeaOutputEventArgs e)
		{
			// Copying the delegate to a local means a handler that unsubscribes between the null
			// check and the call cannot cause a NullReferenceException.
			EventHandler<NmeaOutputEventArgs> handler = NmeaOutputEvent;
			if (handler != null)
			{
				// Subscribers receive this instance as the sender.
				handler(this, e);
			}
		}

		#region ISsiInterface

		/// <inheritdoc />
		public InterfaceType InterfaceType
		{
			get { return InterfaceTypeGnss.NmeaOutputBeta; }
		}

		#endregion
	}
}
