/*
 * Tests of NetworkData run in two ways. One test runs the NetworkInfo engine's own scan on this
 * machine's first network and checks NetworkData's results against what that scan must give. The
 * other tests hand NetworkData fixed devices and notifications through GivenDiagnostics. They then
 * check the detail rows, images, names and summary strings it is expected to derive from them.
 * Those tests read their own Device objects after enumerating DeviceList, because GivenDiagnostics
 * hands over the objects themselves rather than copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using MyNetView.Properties;
using NetworkInfo;
using Xunit;

namespace MyNetView.Tests
{
    public class NetworkDataTests
    {
        /// <summary>
        /// An engine that hands NetworkData devices and notifications in given states.
        /// </summary>
        private class GivenDiagnostics : NetDiagnostics
        {
            /// <summary>
            /// GetDeviceList returns these objects as they are, so whatever NetworkData sets on
            /// them (rows, names, images) can be read back from the test's own variables; the
            /// engine's GetDeviceList returns copies instead.
            /// </summary>
            public List<Device> Devices = new List<Device>();
            public List<Notification> Notifications = new List<Notification>();

            /// <summary>
            /// false keeps the base constructor from calling Start, so no scan thread runs.
            /// </summary>
            public GivenDiagnostics() : base(false)
            {
            }

            public override List<Device> GetDeviceList(Network network)
            {
                return Devices;
            }

            /// <summary>
            /// With no notifications given, fails as an engine that cannot list them.
            /// </summary>
            public override List<Notification> GetNotificationList(Network network, long launchTicks)
            {
                return Notifications ?? throw new InvalidOperationException("no notification list");
            }
        }

        private static NetworkData With(params Device[] devices)
        {
            // The DisplayName "Home" is the network name that the YourNetwork asserts expect in
            // the summary.
            return new NetworkData(0)
            {
                NetworkDiagnostics = new GivenDiagnostics { Devices = devices.ToList() },
                SelectedNetwork = new Network { Name = "eth0", DisplayName = "Home" }
            };
        }

        private static ItemDetail Row(Device device, string displayName)
        {
            // SingleOrDefault gives null when the device has no row with that display name, which
            // the tests use to assert a row is absent; two rows with the same name would throw, so
            // a duplicate also fails the test.
            return device.DeviceItemDetailList.SingleOrDefault(r => r.DisplayName == displayName);
        }

        /// <summary>
        /// Waits as Page3 does: the scan is done when its device count holds steady above zero.
        /// </summary>
        internal static void WaitForScan(NetworkData data)
        {
            // -1 can equal no count, so the first poll can never end the wait.
            int count = -1;
            // Polls every 100 ms, at most 100 times (about 10 s); counts 0, 3, 5, 5 end the wait
            // on the fourth poll. If the count never settles, it returns anyway without failing,
            // and the test goes on with what was found.
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(100);
                int now = data.NetworkDiagnostics.GetNetworkDeviceCount();
                if (now > 0 && now == count)
                    return;
                count = now;
            }
        }

        [Fact]
        public void DiagnoseAndResultsThroughTheEngine()
        {
            var data = new NetworkData(DateTime.Now.Ticks);
            // First throws when NetworkList is empty, so this test needs a network interface that
            // is up.
            data.SelectedNetwork = data.NetworkList.First();
            // Scanning only the selected interface makes the engine yield a single COMPUTER
            // device, which Single below relies on.
            data.NetworkDiagnostics.Start(data.SelectedNetwork.Name);
            WaitForScan(data);
            data.BuildScanResults();

            List<Device> devices = data.DeviceList.ToList();
            Device computer = devices.Single(d => d.Type == "COMPUTER");
            Assert.Equal(Dns.GetHostName(), computer.Name);
            Assert.Equal(Resources.DeviceAttributeValueTypeCOMPUTER, Row(computer, Resources.DeviceAttributeType).Value);
            Assert.Equal(Dns.GetHostName(), Row(computer, Resources.DeviceAttributeHostName).Value);

            // The Internet device is left out of the count, and the computer count passed is
            // always 1, so only the device count picks between the D1C1 and DXC1 forms.
            int deviceCount = devices.Count(d => d.Type != "INTERNET");
            string yourNetwork = deviceCount == 1 ? Resources.Page4YourNetworkD1C1 : Resources.Page4YourNetworkDXC1;
            Assert.Equal(string.Format(yourNetwork, deviceCount, 1, data.SelectedNetwork.DisplayName), data.YourNetwork);

            List<Notification> notifications = data.NotificationList.ToList();
            // The critical form takes the total and the critical count, the other form only the
            // total.
            int critical = notifications.Count(n => n.SeverityLevel == Notification.Level.CRITICAL_OR_HIGH);
            Assert.Equal(critical > 0
                ? string.Format(Resources.Page4NotificationsCritical, notifications.Count, critical)
                : string.Format(Resources.Page4NotificationsNonCritical, notifications.Count), data.NetworkNotifications);
            data.NetworkDiagnostics.Dispose();
        }

        [Fact]
        public void StatusIsGoodWhenAllStatesAreGoodBadWithEachProblemAndAbsentForAMix()
        {
            var good = new Device { Type = "NETWORKDRIVE", Name = "nas", DeviceStateFreeSpace = "GOOD", DeviceStateSmart = "GOOD", DeviceStateTemperature = "GOOD", DeviceStateVolume = "GOOD" };
            var bad = new Device { Type = "NETWORKDRIVE", Name = "nas", DeviceStateFreeSpace = "BAD", DeviceStateSmart = "GOOD", DeviceStateTemperature = "BAD", DeviceStateVolume = "GOOD" };
            var mix = new Device { Type = "NETWORKDRIVE", Name = "nas", DeviceStateFreeSpace = "GOOD", DeviceStateSmart = "UNKNOWN" };
            // ToList enumerates DeviceList so that the rows are in place on the given devices
            // before the asserts; the list it builds is not used.
            With(good, bad, mix).DeviceList.ToList();

            // All four states GOOD: the last row is the status row and reads GOOD.
            Assert.Equal(Resources.DeviceAttributeValueStatusGOOD, good.DeviceItemDetailList.Last().Value);
            // Two BAD states: the BAD text followed by one line per bad state, free space before
            // temperature, joined by Environment.NewLine.
            Assert.Equal(Resources.DeviceAttributeValueStatusBAD
                + Environment.NewLine + Resources.DeviceAttributeValueStatusBADFreeSpace
                + Environment.NewLine + Resources.DeviceAttributeValueStatusBADTemperature, bad.DeviceItemDetailList.Last().Value);
            Assert.Equal(Resources.DeviceAttributeStatusStatus, bad.DeviceItemDetailList.Last().DisplayName);
            // Only two states are given and one is UNKNOWN: no status row at all.
            Assert.Null(Row(mix, Resources.DeviceAttributeStatusStatus));
        }

        [Fact]
        public void ExtensionIsShownAsCapacityWhenTheDeviceReportsFreeSpace()
        {
            var drive = new Device { Type = "NETWORKDRIVE", Name = "nas", DeviceStateFreeSpace = "GOOD", Extension = "2 TB" };
            var phone = new Device { Type = "VOIP", Name = "phone", Extension = "204" };
            With(drive, phone).DeviceList.ToList();

            // With DeviceStateFreeSpace set, the Extension value shows as a Capacity row and no
            // Extension row appears; the phone, without that state, keeps an Extension row.
            Assert.Equal("2 TB", Row(drive, Resources.DeviceAttributeCapacity).Value);
            Assert.Null(Row(drive, Resources.DeviceAttributeExtension));
            Assert.Equal("204", Row(phone, Resources.DeviceAttributeExtension).Value);
        }

        [Fact]
        public void ConnectionImageStepsWirelessStrengthAndAnUnknownConnectionHasNoRow()
        {
            var wireless = new Device { Type = "LAPTOP", Name = "laptop", ConnectionType = "WIRELESS", WirelessStrength = 26 };
            var wired = new Device { Type = "COMPUTER", Name = "desktop", ConnectionType = "WIRED" };
            var unknown = new Device { Type = "PRINTER", Name = "laser", ConnectionType = "UNKNOWN" };
            With(wireless, wired, unknown).DeviceList.ToList();

            // A strength of 26 is expected to map to the second image step.
            Assert.Equal("/MyNetView;component/Images/ConnectionWIRELESS2.png", wireless.ConnectionGraphic);
            Assert.Equal("/MyNetView;component/Images/ConnectionWIRED.png", wired.ConnectionGraphic);
            Assert.Equal(Resources.DeviceAttributeValueConnectionTypeWIRED, Row(wired, Resources.DeviceAttributeConnectionType).Value);
            // An UNKNOWN connection gets no connection-type row.
            Assert.Null(Row(unknown, Resources.DeviceAttributeConnectionType));
        }

        [Fact]
        public void ADeviceNamedOnlyByItsTypeIsShownUnderTheTypesDisplayName()
        {
            var unnamed = new Device { Type = "GATEWAY", Name = "gateway" };
            var hosted = new Device { Type = "GATEWAY", Name = "GATEWAY", HostName = "router" };
            With(unnamed, hosted).DeviceList.ToList();

            // The lower-case "gateway" still counts as named only by its type, so its name is
            // replaced by the type's display name; the second device keeps "GATEWAY" because it
            // has a HostName.
            Assert.Equal(Resources.DeviceAttributeValueTypeGATEWAY, unnamed.Name);
            Assert.Equal("GATEWAY", hosted.Name);
        }

        [Fact]
        public void PresentationUrlIsALinkOnlyOnALinkableDomain()
        {
            var nas = new Device { Type = "NETWORKDRIVE", Name = "nas", ModelPresentationUrl = "http://nas.home.lan:8080/admin" };
            var camera = new Device { Type = "CAMERA", Name = "camera", ModelPresentationUrl = "camera.example.com/view" };
            With(nas, camera).DeviceList.ToList();

            // A full http URL with a port on a .lan host is a LINK; a bare host and path with no
            // scheme stays TEXT.
            Assert.Equal(ItemDetail.TypeDisplay.LINK, Row(nas, Resources.DeviceAttributeModelPresentationUrl).DisplayType);
            Assert.Equal(ItemDetail.TypeDisplay.TEXT, Row(camera, Resources.DeviceAttributeModelPresentationUrl).DisplayType);
        }

        [Fact]
        public void NotificationSummaryCountsTheCriticalOnesWhenThereAreAny()
        {
            NetworkData data = With();
            // The cast reaches the given engine so its notifications can change between reads;
            // each read of NetworkNotifications is expected to ask the engine again.
            var engine = (GivenDiagnostics)data.NetworkDiagnostics;
            var critical = new Notification(Notification.Level.CRITICAL_OR_HIGH, "No router found", "");
            var medium = new Notification(Notification.Level.MEDIUM, "Self-assigned IP address", "");

            engine.Notifications = new List<Notification> { critical, medium };
            // Two notifications, one of them critical: the critical form with 2 and 1.
            Assert.Equal(string.Format(Resources.Page4NotificationsCritical, 2, 1), data.NetworkNotifications);
            engine.Notifications = new List<Notification> { medium };
            Assert.Equal(string.Format(Resources.Page4NotificationsNonCritical, 1), data.NetworkNotifications);
            // null makes GetNotificationList throw; NetworkData is expected to show that as zero
            // notifications.
            engine.Notifications = null;
            Assert.Equal(string.Format(Resources.Page4NotificationsNonCritical, 0), data.NetworkNotifications);
        }

        [Fact]
        public void YourNetworkCountsDevicesButTheInternetAndComputersOfEveryKind()
        {
            NetworkData data = With(new Device { Type = "COMPUTER" }, new Device { Type = "LAPTOP" }, new Device { Type = "PRINTER" }, new Device { Type = "INTERNET" });
            // INTERNET is left out, and both COMPUTER and LAPTOP count as computers: 3 devices, 2
            // computers.
            Assert.Equal(string.Format(Resources.Page4YourNetworkDXCX, 3, 2, "Home"), data.YourNetwork);

            data = With(new Device { Type = "PRINTER" }, new Device { Type = "INTERNET" });
            // One device and no computers gives D1CX, so zero computers takes the X form.
            Assert.Equal(string.Format(Resources.Page4YourNetworkD1CX, 1, 0, "Home"), data.YourNetwork);

            data.SelectedNetwork = null;
            // With no selected network, the fixed NoNetwork text replaces the counts.
            Assert.Equal(Resources.Page4YourNetworkNoNetwork, data.YourNetwork);
        }
    }
}
