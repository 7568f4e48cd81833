/*
 * Tests the correction data source settings: how the NTRIP settings ask subscribers for a mount
 * point, which data format the direct IP settings default to, and that the Bluetooth rover
 * settings run their load and reconnect delegates through Begin/End pairs.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class CorrectionDataSourceTests
    {
        /// <summary>
        /// A one-row source table; the tests check that it reaches the subscriber as the same
        /// delegate instance.
        /// </summary>
        private static readonly Func<IEnumerable<string[]>> LoadSourceTable = () => new[] { new[] { "STR", "MP1" } };

        [Fact]
        public void RequestMountPoint_ReturnsTheSubscribersMountPoint()
        {
            var ntrip = new CorrectionDataSourceNTRIPSettings(null);
            Func<IEnumerable<string[]>> handedOn = null;
            ntrip.MountPointRequested += (s, e) =>
            {
                handedOn = e.LoadSourceTableDelegate;
                e.MountPoint = "MP1";
            };

            Assert.Equal("MP1", ntrip.RequestMountPoint(LoadSourceTable));
            Assert.Same(LoadSourceTable, handedOn);
        }

        [Fact]
        public void RequestMountPoint_IsEmpty_WhenCancelledUnansweredOrUnsubscribed()
        {
            var unsubscribed = new CorrectionDataSourceNTRIPSettings(null);
            Assert.Equal(string.Empty, unsubscribed.RequestMountPoint(LoadSourceTable));

            var cancelled = new CorrectionDataSourceNTRIPSettings(null);
            cancelled.MountPointRequested += (s, e) =>
            {
                e.MountPoint = "MP1";
                e.Cancel = true;
            };
            Assert.Equal(string.Empty, cancelled.RequestMountPoint(LoadSourceTable));

            var unanswered = new CorrectionDataSourceNTRIPSettings(null);
            unanswered.MountPointRequested += (s, e) => { };
            Assert.Equal(string.Empty, unanswered.RequestMountPoint(LoadSourceTable));
        }

        [Fact]
        public void AdvancedSource_DefaultsToTheFirstSupportedFormat_OrTheEnumDefaultWithoutAList()
        {
            // The first listed format becomes DataFormat, and a null or empty list leaves the
            // enum's default value.
            Assert.Equal((CorrectionDataFormat)2, new CorrectionDataSourceDirectIPSettings(new[] { (CorrectionDataFormat)2, (CorrectionDataFormat)3 }).DataFormat);
            Assert.Equal(default(CorrectionDataFormat), new CorrectionDataSourceDirectIPSettings(null).DataFormat);
            Assert.Equal(default(CorrectionDataFormat), new CorrectionDataSourceDirectIPSettings(new CorrectionDataFormat[0]).DataFormat);
        }

        [Fact]
        public void BluetoothRover_LoadAndReconnectThroughBeginEnd_CallItsDelegates()
        {
            var devices = new BluetoothDeviceListContainer();
            var reconnects = 0;
            // The first delegate supplies the device list and the second performs the reconnect;
            // the counter shows that the reconnect ran exactly once.
            var rover = new CorrectionDataSourceBluetoothRoverSettings(null, () => devices, () => reconnects++);

            Assert.Same(devices, rover.EndLoadBluetoothDevices(rover.BeginLoadBluetoothDevices(null, null)));
            rover.EndReconnectBluetoothDevice(rover.BeginReconnectBluetoothDevice(null, null));
            Assert.Equal(1, reconnects);
        }
    }
}
