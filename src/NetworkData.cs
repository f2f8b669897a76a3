/*
 * Wraps a lazily created NetDiagnostics instance and reshapes what it returns into bindable lists
 * and localized summary strings for the user interface. Callers set SelectedNetwork first, and
 * each list or summary then asks NetDiagnostics afresh for that network. Notification and scan
 * calls also get the launch ticks. Device entries get image paths, a possibly localized name and
 * an ordered list of categorized detail rows. Those rows are built through the AddDeviceItemDetail
 * overloads, which skip empty values and can translate values through resource lookups. A device's
 * presentation URL becomes a link only when its host ends with a configured domain suffix.
 */
using NetworkInfo;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MyNetView
{
    public class NetworkData
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Fixed at construction and passed unchanged to GetNotificationList and BuildScanResults.
        /// </summary>
        private long _launchDateTimeTicks;

        public NetworkData(long launchDateTimeTicks)
        {
            _launchDateTimeTicks = launchDateTimeTicks;
        }

        private NetDiagnostics _networkDiagnostics;
        /// <summary>
        /// Created on first read, with AutoStart taken from app settings; a missing or unparsable
        /// value leaves it false because TryParse fails. If the constructor throws, only the
        /// message is logged and null is returned. The field then stays null, so the next read
        /// tries construction again. The setter lets a caller supply an instance and skip lazy
        /// construction.
        /// </summary>
        internal NetDiagnostics NetworkDiagnostics
        {
            get
            {
                if (_networkDiagnostics == null)
                {
                    bool autoStart = false;
                    bool.TryParse(ConfigurationManager.AppSettings.Get("AutoStart"), out autoStart);
                    try
                    {
                        _networkDiagnostics = new NetDiagnostics(autoStart);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.Message);
                    }
                }
                return _networkDiagnostics;
            }
            set { _networkDiagnostics = value; }
        }

        /// <summary>
        /// Passed as-is to every NetDiagnostics call below, including when it is null, so callers
        /// set it before reading the lists and summaries.
        /// </summary>
        public Network SelectedNetwork;

        /// <summary>
        /// Builds a new BindingList from a fresh GetNetworkList call on every read, so each binding
        /// gets its own copy.
        /// </summary>
        public BindingList<Network> NetworkList => new BindingList<Network>(NetworkDiagnostics.GetNetworkList());

        public BindingList<Notification> NotificationList
        {
            get
            {
                var notifications = NetworkDiagnostics.GetNotificationList(SelectedNetwork, _launchDateTimeTicks);
                foreach (var item in notifications)
                {
                    // The image name comes from the severity enum's name; for example,
                    // Notification.Level.CRITICAL_OR_HIGH maps to
                    // Images/NotifyLevelCRITICAL_OR_HIGH.png in this assembly.
                    item.NotificationGraphic = string.Format("/MyNetView;component/Images/NotifyLevel{0}.png", item.SeverityLevel.ToString());
                }
                return new BindingList<Notification>(notifications);
            }
        }

        /// <summary>
        /// Returns true when the URL's lowercased host ends with any entry of the comma-separated
        /// LinkableDomains setting; a null or empty URL returns false. Entries are lowercased but
        /// not trimmed, so a space after a comma becomes part of the suffix. Example: with
        /// "example.com,example.org", the URL "support.example.org/help" yields host
        /// "support.example.org" and matches the second entry.
        /// </summary>
        private bool IsLinkableDomain(string url)
        {
            bool isNavigable = false;
            if (!string.IsNullOrEmpty(url))
            {
                string urlDomainName = ExtractDomainNameFromURL(url).ToLower();
                string[] linkableDomainList = ConfigurationManager.AppSettings.Get("LinkableDomains").ToLower().Split(',');
                foreach (string linkableDomain in linkableDomainList)
                {
                    if (urlDomainName.EndsWith(linkableDomain))
                    {
                        isNavigable = true;
                        break;
                    }
                }
            }
            return isNavigable;
        }

        private string ExtractDomainNameFromURL(string Url)
        {

            if (!Url.Contains("://"))
            {
                Url = "http://" + Url;
            }
            Uri uri = new Uri(Url);
            return uri.Host;
        }

        public void BuildScanResults()
        {
            // Delegates to NetDiagnostics with the current SelectedNetwork and the launch ticks.
            NetworkDiagnostics.BuildScanResults(SelectedNetwork, _launchDateTimeTicks);
        }
        

        /// <summary>
        /// Each read logs the request and fetches the selected network's devices afresh. It then
        /// sets image paths, may replace the display name and attaches a newly built detail list to
        /// every device. The loop runs from the end, but it changes items in place and removes
        /// none, so the list order is unchanged.
        /// </summary>
        public BindingList<Device> DeviceList
        {
            get
            {
                NetworkDiagnostics.LogGetDeviceList();
                BindingList<Device> devices = new BindingList<Device>(NetworkDiagnostics.GetDeviceList(SelectedNetwork));

                if (devices.Count > 0)
                {
                    for (int ii = devices.Count - 1; ii >= 0; ii--)
                    {
                        var item = devices[ii];
                        // Image names are composed from the raw Type and ConnectionType codes; for
                        // example, Type "LAPTOP" gives Images/DeviceLAPTOP.png.
                        item.DeviceGraphic = string.Format("/MyNetView;component/Images/Device{0}.png", item.Type);
                        item.ConnectionGraphic = string.Format("/MyNetView;component/Images/Connection{0}.png", item.ConnectionType);
                        if (item.ConnectionType == "WIRELESS")
                        {
                            // Wireless links pick a strength image by rounding strength/25 up. A
                            // strength of 60 gives Ceiling(2.4) = 3, turning
                            // ConnectionWIRELESS.png into ConnectionWIRELESS3.png, while 100 gives
                            // 4 and 0 gives 0.
                            int strengthStep = (int)System.Math.Ceiling(item.WirelessStrength / 25d);
                            item.ConnectionGraphic = item.ConnectionGraphic.Replace(".png", strengthStep.ToString() + ".png");
                        }

                        var di = new List<ItemDetail>();
                        var categoryGeneral = Properties.Resources.DeviceAttributeCategoryGeneral;
                        var categoryConfig = Properties.Resources.DeviceAttributeCategoryConfiguration;
                        var categoryStatus = Properties.Resources.DeviceAttributeCategoryStatus;
                        string hostName = item.HostName;
                        string modelName = item.ModelName;

                        // A device whose name is just its type code, with no host or model name,
                        // is renamed from the resource "DeviceAttributeValueType" + Type, for
                        // example DeviceAttributeValueTypeLAPTOP for type LAPTOP.
                        if (item.Name.Equals(item.Type, StringComparison.InvariantCultureIgnoreCase) && string.IsNullOrEmpty(hostName) && string.IsNullOrEmpty(modelName))
                        {
                            item.Name = GetResourceAttributeValue(item.Type, "DeviceAttributeValueType");
                        }

                        // Rows are appended in call order, with category and label taken from
                        // resources, and the Type value is translated through the
                        // DeviceAttributeValueType prefix. Every call in this loop passes false
                        // for titleCase, directly or through the shorter overloads, so values keep
                        // their original casing.
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeType, item.Type, ItemDetail.TypeDisplay.TEXT, false, "DeviceAttributeValueType");
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeManufacturer, item.Manufacturer);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeModelName, item.ModelName);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeModelNumber, item.ModelNumber);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeModelDescription, item.ModelDescription);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeModelRevision, item.ModelRevision);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeModelSerialNumber, item.ModelSerialNumber, false);
                        // The presentation URL is shown as a link only when its host passes
                        // IsLinkableDomain; otherwise it is plain text.
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeModelPresentationUrl, item.ModelPresentationUrl, IsLinkableDomain(item.ModelPresentationUrl) ? ItemDetail.TypeDisplay.LINK : ItemDetail.TypeDisplay.TEXT, false);

                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeLocation, item.Location);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeHardwareProcessorDescription, item.HardwareProcessorDescription);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeHardwareProcessorVendorName, item.HardwareProcessorVendorName);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeHardwareMemoryDescription, item.HardwareMemoryDescription);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeHardwareMemoryVendorName, item.HardwareMemoryVendorName);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeOperatingSystem, item.OperatingSystem);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeOperatingSystemVendorName, item.OperatingSystemVendorName);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeOperatingSystemVersion, item.OperatingSystemVersion);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeAntiVirus, item.AntiVirus);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeHostName, item.HostName, false);
                        // The Extension value gets the capacity label instead of the extension
                        // label whenever the device reports any free-space state, even one other
                        // than GOOD or BAD.
                        string extension = Properties.Resources.DeviceAttributeExtension;
                        if ((item.DeviceStateFreeSpace != null))
                        {
                            extension = Properties.Resources.DeviceAttributeCapacity;
                        }
                        AddDeviceItemDetail(di, categoryConfig, extension, item.Extension);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeAdapterIPAddress, item.AdapterIPAddress);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeAdapterMACAddress, item.AdapterMACAddress);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeAdapterSpeed, item.AdapterSpeed);
                        // UNKNOWN connection types get no row. Other types are translated through
                        // the DeviceAttributeValueConnectionType prefix, and the raw code is kept
                        // when no resource matches.
                        if (item.ConnectionType != "UNKNOWN")
                        {
                            AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeConnectionType, item.ConnectionType, ItemDetail.TypeDisplay.TEXT, false, "DeviceAttributeValueConnectionType");
                        }
                        // Vendor rows belong to the General category but are appended after the
                        // configuration rows, so the list is not ordered by category.
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeVendorId, item.VendorId);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeVendorName, item.VendorName);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeVendorEMail, item.VendorEMail);
                        AddDeviceItemDetail(di, categoryGeneral, Properties.Resources.DeviceAttributeVendorPhone, item.VendorPhone);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeWirelessRadioType, item.WirelessRadioType, false);
                        AddDeviceItemDetail(di, categoryConfig, Properties.Resources.DeviceAttributeWirelessSupportedRadioTypes, item.WirelessSupportedRadioTypes, false);
                        // The status row, when there is one, is appended after all other details.
                        SetWDStatus(item, categoryStatus, di);

                        item.DeviceItemDetailList = di;
                    }
                }
                return devices;
            }
        }

        /// <summary>
        /// Derives an overall health row from the four device state strings, compared exactly and
        /// case-sensitively with "GOOD" and "BAD". All four GOOD gives status GOOD with no extra
        /// text. Otherwise each BAD state adds a line break and its localized problem message, and
        /// status becomes BAD. If no state is BAD and not all are GOOD, for example when they are
        /// null, status stays empty and no row is added.
        /// </summary>
        private void SetWDStatus(Device device, string categoryStatus, List<ItemDetail> deviceItemDetailList)
        {
            string status = "";
            string good = "GOOD";
            string bad = "BAD";
            string problems = "";
            if ((device.DeviceStateFreeSpace == good) && (device.DeviceStateSmart == good) && (device.DeviceStateTemperature == good) && (device.DeviceStateVolume == good))
            {
                status = good;
            }
            else
            {
                var sb = new StringBuilder();
                if (device.DeviceStateFreeSpace == bad)
                {
                    sb.AppendLine();
                    sb.Append(Properties.Resources.DeviceAttributeValueStatusBADFreeSpace);
                    status = bad;
                }
                if (device.DeviceStateSmart == bad)
                {
                    sb.AppendLine();
                    sb.Append(Properties.Resources.DeviceAttributeValueStatusBADSmart);
                    status = bad;
                }
                if (device.DeviceStateTemperature == bad)
                {
                    sb.AppendLine();
                    sb.Append(Properties.Resources.DeviceAttributeValueStatusBADTemperature);
                    status = bad;
                }
                if (device.DeviceStateVolume == bad)
                {
                    sb.AppendLine();
                    sb.Append(Properties.Resources.DeviceAttributeValueStatusBADVolume);
                    status = bad;
                }
                problems = sb.ToString();
            }
            if (status.Length > 0)
            {
                string translatePrefix = "DeviceAttributeValueStatus";
                AddDeviceItemDetail(deviceItemDetailList, categoryStatus, Properties.Resources.DeviceAttributeStatusStatus, status, ItemDetail.TypeDisplay.TEXT, false, translatePrefix);
                // The row just added is the last element, because status is non-empty and
                // AddDeviceItemDetail appends exactly one row for a non-empty value. The problem
                // lines follow the translated status; for example, when only DeviceStateSmart is
                // BAD, the value is the translated BAD text, a newline, then the SMART message.
                deviceItemDetailList[deviceItemDetailList.Count - 1].Value += problems;
            }

        }

        /// <summary>
        /// The shorter overloads chain toward the full one. The four-argument form uses TEXT
        /// display without title case, and this one passes an empty translate prefix, so no
        /// resource lookup happens.
        /// </summary>
        private void AddDeviceItemDetail(List<ItemDetail> deviceItemDetailList, string categoryName, string attributeName, string attributeValue, ItemDetail.TypeDisplay displayType, bool titleCase)
        {
            AddDeviceItemDetail(deviceItemDetailList, categoryName, attributeName, attributeValue, displayType, titleCase, "");
        }
        private void AddDeviceItemDetail(List<ItemDetail> deviceItemDetailList, string categoryName, string attributeName, string attributeValue, bool titleCase)
        {
            AddDeviceItemDetail(deviceItemDetailList, categoryName, attributeName, attributeValue, ItemDetail.TypeDisplay.TEXT, titleCase);
        }
        /// <summary>
        /// Empty or null values add no row. With a translatePrefix, the value is looked up as the
        /// resource translatePrefix + value, for example "DeviceAttributeValueStatus" + "GOOD". If
        /// no such resource exists, the raw value is kept.
        /// </summary>
        private void AddDeviceItemDetail(List<ItemDetail> deviceItemDetailList, string categoryName, string attributeName, string attributeValue, ItemDetail.TypeDisplay displayType, bool titleCase, string translatePrefix)
        {
            if (!string.IsNullOrEmpty(attributeValue))
            {
                if (!(string.IsNullOrEmpty(translatePrefix) || string.IsNullOrEmpty(attributeValue)))
                {
                    var translatedValue = global::MyNetView.Properties.Resources.ResourceManager.GetString(translatePrefix + attributeValue);
                    if (!string.IsNullOrEmpty(translatedValue))
                    {
                        attributeValue = translatedValue;
                    }
                }
                if (titleCase)
                {
                    // ToTitleCase leaves all-capital words unchanged, so the value is lowercased
                    // first; for example, "WIRELESS ADAPTER" becomes "Wireless Adapter" under an
                    // English culture.
                    attributeValue = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(attributeValue.ToLower());
                }
                var di = new ItemDetail(displayType, categoryName, attributeName, attributeValue);
                deviceItemDetailList.Add(di);
            }


        }

        /// <summary>
        /// Looks up the resource named translatePrefix + attributeValue and returns whatever
        /// ResourceManager.GetString gives. It returns an empty string only when both inputs are
        /// null or empty.
        /// </summary>
        private string GetResourceAttributeValue(string attributeValue, string translatePrefix)
        {
            string ret = "";
            if (!(string.IsNullOrEmpty(translatePrefix) && string.IsNullOrEmpty(attributeValue)))
            {
                ret =  global::MyNetView.Properties.Resources.ResourceManager.GetString(translatePrefix + attributeValue);
            }
            return ret;
        }
        private void AddDeviceItemDetail(List<ItemDetail> deviceItemDetailList, string categoryName, string attributeName, string attributeValue)
        {
            AddDeviceItemDetail(deviceItemDetailList, categoryName, attributeName, attributeValue, ItemDetail.TypeDisplay.TEXT, false);
        }

        /// <summary>
        /// Summarizes the selected network's notifications as a localized sentence. A failure while
        /// fetching them is logged and leaves an empty list, which gives a total of zero. Counting
        /// has its own try block because Where is lazy and the filter only runs during Count; an
        /// exception there is swallowed and the critical count stays 0. Example: 5 notifications
        /// with 2 CRITICAL_OR_HIGH use the Critical template with "5" and "2"; with none critical,
        /// the NonCritical template gets only "5".
        /// </summary>
        public string NetworkNotifications
        {
            get
            {
                string summary = "";
                List<Notification> notifications = new List<Notification>();
                try
                {
                    notifications = NetworkDiagnostics.GetNotificationList(SelectedNetwork, _launchDateTimeTicks);
                }
                catch (Exception ex)
                {
                    logger.ErrorException("GetNotificationList", ex);
                }
                var criticalNotifications = notifications.Where(n => n.SeverityLevel == Notification.Level.CRITICAL_OR_HIGH);
                int criticalCount = 0;
                try
                {
                    criticalCount = criticalNotifications.Count();
                }
                catch
                {
                }
                if (criticalCount > 0)
                {
                    summary = string.Format(MyNetView.Properties.Resources.Page4NotificationsCritical, notifications.Count.ToString(CultureInfo.CurrentCulture), criticalCount.ToString(CultureInfo.CurrentCulture));
                }
                else
                {
                    summary = string.Format(MyNetView.Properties.Resources.Page4NotificationsNonCritical, notifications.Count.ToString(CultureInfo.CurrentCulture));
                }
                return summary;
            }
        }

        /// <summary>
        /// Builds the network summary sentence. Network devices are all devices except those of
        /// type INTERNET. Computers are devices typed COMPUTER, WORKSTATION, LAPTOP or SERVER.
        /// Devices are fetched and counted even when no network is selected, and the counts still
        /// go to the no-network template along with an empty name.
        /// </summary>
        public string YourNetwork
        {
            get
            {
                var devices = NetworkDiagnostics.GetDeviceList(SelectedNetwork);
                var networkDevices = devices.Where(d => d.Type != "INTERNET");
                int networkDeviceCount = networkDevices.Count();
                List<string> computerTypeList = new List<string>();
                computerTypeList.Add("COMPUTER");
                computerTypeList.Add("WORKSTATION");
                computerTypeList.Add("LAPTOP");
                computerTypeList.Add("SERVER");
                var computers = devices.Where(d => computerTypeList.Contains(d.Type));
                int computerCount = computers.Count();
                string template = "";
                string networkName = "";
                if (SelectedNetwork == null)
                {
                    template = global::MyNetView.Properties.Resources.Page4YourNetworkNoNetwork;
                }
                else
                {
                    networkName = SelectedNetwork.DisplayName;
                    // Only a count of exactly 1 selects a singular form, so zero and larger counts
                    // both use the X templates. Example: 4 network devices including 1 laptop pick
                    // DXC1, and 1 device with 0 computers picks D1CX.
                    if (networkDeviceCount == 1)
                    {
                        if (computerCount == 1)
                        {
                            template = global::MyNetView.Properties.Resources.Page4YourNetworkD1C1;
                        }
                        else
                        {
                            template = global::MyNetView.Properties.Resources.Page4YourNetworkD1CX;
                        }
                    }
                    else if (computerCount == 1)
                    {
                        template = global::MyNetView.Properties.Resources.Page4YourNetworkDXC1;
                    }
                    else
                    {
                        template = global::MyNetView.Properties.Resources.Page4YourNetworkDXCX;
                    }
                }
                // Arguments are positional for every template: {0} is the network device count,
                // {1} the computer count and {2} the network display name.
                return string.Format(template, networkDeviceCount.ToString(CultureInfo.CurrentCulture), computerCount.ToString(CultureInfo.CurrentCulture), networkName);
            }
        }
    }
}
