// Stand-in for the network diagnostics engine: a device that a scan found. Type is COMPUTER,
// GATEWAY, NETWORKDEVICE or INTERNET; ConnectionType is WIRED, WIRELESS or UNKNOWN.
using System.Collections.Generic;

namespace NetworkInfo
{
    public class Device
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public string ConnectionType { get; set; }
        public int WirelessStrength { get; set; }
        public string DeviceGraphic { get; set; }
        public string ConnectionGraphic { get; set; }
        public string HostName { get; set; }
        public string Manufacturer { get; set; }
        public string ModelName { get; set; }
        public string ModelNumber { get; set; }
        public string ModelDescription { get; set; }
        public string ModelRevision { get; set; }
        public string ModelSerialNumber { get; set; }
        public string ModelPresentationUrl { get; set; }
        public string Location { get; set; }
        public string HardwareProcessorDescription { get; set; }
        public string HardwareProcessorVendorName { get; set; }
        public string HardwareMemoryDescription { get; set; }
        public string HardwareMemoryVendorName { get; set; }
        public string OperatingSystem { get; set; }
        public string OperatingSystemVendorName { get; set; }
        public string OperatingSystemVersion { get; set; }
        public string AntiVirus { get; set; }
        public string DeviceStateFreeSpace { get; set; }
        public string DeviceStateSmart { get; set; }
        public string DeviceStateTemperature { get; set; }
        public string DeviceStateVolume { get; set; }
        public string Extension { get; set; }
        public string AdapterIPAddress { get; set; }
        public string AdapterMACAddress { get; set; }
        public string AdapterSpeed { get; set; }
        public string VendorId { get; set; }
        public string VendorName { get; set; }
        public string VendorEMail { get; set; }
        public string VendorPhone { get; set; }
        public string WirelessRadioType { get; set; }
        public string WirelessSupportedRadioTypes { get; set; }
        public List<ItemDetail> DeviceItemDetailList { get; set; }

        /// <summary>
        /// The name of the interface (Network.Name) on which the device was found.
        /// </summary>
        internal string NetworkName { get; set; }

        internal Device Copy()
        {
            return (Device)MemberwiseClone();
        }
    }
}
