/*
 * Settings for a Bluetooth rover correction source whose device work is done by two delegates
 * given at construction: one lists Bluetooth devices, the other reconnects. Each operation has a
 * synchronous form that invokes its delegate directly, and Begin/End forms that hand the work to
 * AsyncHelper. A caller starts with Begin and passes the returned IAsyncResult to the matching
 * End.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <inheritdoc/>
    public class CorrectionDataSourceBluetoothRoverSettings : CorrectionDataSourceBluetoothSettings, ICorrectionDataSourceBluetoothRoverSettings
    {
        private readonly System.Func<BluetoothDeviceListContainer> _loadBluetoothDevicesDelegate;
        private readonly System.Action _reconnectDelegate;

        /// <summary>
        /// Constructs an instance of <see cref="CorrectionDataSourceBluetoothRoverSettings"/>.
        /// </summary>
        /// <param name="correctionDataFormats"></param>
        /// <param name="loadBluetoothDevicesDelegate">A delegate to call on <see cref="LoadBluetoothDevices"/>.</param>
        /// <param name="reconnectDelegate">A delegate to call on <see cref="ReconnectBluetoothDevice()"/>.</param>
        public CorrectionDataSourceBluetoothRoverSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats, 
            System.Func<BluetoothDeviceListContainer> loadBluetoothDevicesDelegate, System.Action reconnectDelegate) 
            : base(correctionDataFormats)
        {
            // Neither delegate is checked for null, so a missing one shows up only as a
            // NullReferenceException when its operation is invoked.
            _loadBluetoothDevicesDelegate = loadBluetoothDevicesDelegate;
            _reconnectDelegate = reconnectDelegate;
        }

        /// <inheritdoc />
        public BluetoothDeviceListContainer LoadBluetoothDevices()
        {
            return _loadBluetoothDevicesDelegate();
        }

        /// <inheritdoc/>
        public virtual System.IAsyncResult BeginLoadBluetoothDevices(System.AsyncCallback callback, object state)
        {
            // Goes through LoadBluetoothDevices, so the same delegate runs as in the synchronous
            // call.
            return AsyncHelper.BeginMethod(LoadBluetoothDevices, callback, state);
        }

        /// <inheritdoc/>
        public virtual System.IAsyncResult BeginLoadBluetoothDevices(System.AsyncCallback callback)
        {
            return BeginLoadBluetoothDevices(callback, null);
        }

        /// <inheritdoc/>
        public BluetoothDeviceListContainer EndLoadBluetoothDevices(System.IAsyncResult asyncResult)
        {
            // Gets the device list produced by the Begin call that returned asyncResult.
            return AsyncHelper.EndMethod<BluetoothDeviceListContainer>(asyncResult);
        }


        /// <inheritdoc/>
        public void ReconnectBluetoothDevice()
        {
            _reconnectDelegate();
        }

        /// <inheritdoc/>
        public virtual System.IAsyncResult BeginReconnectBluetoothDevice(System.AsyncCallback callback, object state)
        {
            // Unlike the load pair, this passes the stored delegate itself rather than
            // ReconnectBluetoothDevice, with the caller's callback and state.
            return AsyncHelper.BeginMethod(_reconnectDelegate, callback, state);
        }

        /// <inheritdoc/>
        public virtual System.IAsyncResult BeginReconnectBluetoothDevice(System.AsyncCallback callback)
        {
            // Goes straight to AsyncHelper with a null state instead of forwarding to the
            // three-argument overload, so overriding that overload does not change this one.
            return AsyncHelper.BeginMethod(_reconnectDelegate, callback, null);
        }

        /// <inheritdoc/>
        public void EndReconnectBluetoothDevice(System.IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc/>
        public virtual string BluetoothAddress { get; set; }

        /// <inheritdoc/>
        public virtual short BaseStationIndex { get; set; }

        /// <inheritdoc/>
        public override CorrectionDataSourceType Type
        {
            get { return CorrectionDataSourceType.BLUETOOTH_ROVER;}
        }
    }
}
