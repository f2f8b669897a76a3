// Stand-in for the network diagnostics engine. It reads this computer's own network state only
// (its interfaces, their gateways and the neighbour table /proc/net/arp where that file exists)
// and sends nothing on any network: no ping, no name lookup, no connection.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace NetworkInfo
{
    public class NetDiagnostics : IDisposable
    {
        private const string NeighbourTable = "/proc/net/arp";

        private static readonly string ResultLastPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NetworkInfo", "ResultLast.xml");

        private readonly object _lock = new object();
        private CancellationTokenSource _scan;
        private List<Device> _scanDevices = new List<Device>();
        private ScanResult _result;

        private class ScanResult
        {
            public DateTime Time;
            public long LaunchTicks;
            public Network Network;
            public List<Notification> Notifications;
            public List<Device> Devices;
        }

        public NetDiagnostics(bool autoStart)
        {
            if (autoStart)
                Start();
        }

        public bool IsStarted { get; private set; }

        public virtual List<Network> GetNetworkList()
        {
            return UpInterfaces().Select(ni => new Network { Name = ni.Name, DisplayName = ni.Description }).ToList();
        }

        /// <summary>
        /// Scans every network.
        /// </summary>
        public void Start()
        {
            Start(null);
        }

        /// <summary>
        /// Ends the scan under way, if any, and scans the named network (null: every network) on
        /// a thread of its own.
        /// </summary>
        public void Start(string networkName)
        {
            var scan = new CancellationTokenSource();
            var devices = new List<Device>();
            lock (_lock)
            {
                if (_scan != null)
                    _scan.Cancel();
                _scan = scan;
                _scanDevices = devices;
                IsStarted = true;
            }
            new Thread(() => Scan(networkName, devices, scan.Token)) { IsBackground = true }.Start();
        }

        public void Restart(string networkName)
        {
            Start(networkName);
        }

        public int GetNetworkDeviceCount()
        {
            lock (_lock)
                return _scanDevices.Count;
        }

        /// <summary>
        /// Makes the devices that the scan found on the network (null: on every network) the last
        /// result, with the notifications that follow from the network's state.
        /// </summary>
        public virtual void BuildScanResults(Network network, long launchTicks)
        {
            List<Device> devices;
            lock (_lock)
                devices = _scanDevices.Where(d => network == null || d.NetworkName == network.Name).ToList();

            var notifications = new List<Notification>();
            NetworkInterface ni = network == null ? null : UpInterfaces().FirstOrDefault(i => i.Name == network.Name);
            if (ni == null)
            {
                notifications.Add(new Notification(Notification.Level.CRITICAL_OR_HIGH, "No network connection",
                    "No network is selected, or its connection is down."));
            }
            else
            {
                IPInterfaceProperties ip = ni.GetIPProperties();
                if (!IPv4(ip.GatewayAddresses.Select(g => g.Address)).Any())
                {
                    notifications.Add(new Notification(Notification.Level.CRITICAL_OR_HIGH, "No router found",
                        "The network " + network.Name + " has no gateway, so the Internet cannot be reached."));
                }
                if (IPv4(ip.UnicastAddresses.Select(u => u.Address)).Any(a => a.StartsWith("169.254.")))
                {
                    notifications.Add(new Notification(Notification.Level.MEDIUM, "Self-assigned IP address",
                        "This computer gave itself an address, because no server on the network handed it one."));
                }
            }

            _result = new ScanResult
            {
                Time = DateTime.Now,
                LaunchTicks = launchTicks,
                Network = network,
                Notifications = notifications,
                Devices = devices
            };
        }

        /// <summary>
        /// The notifications of the last result, when it was built at or after launchTicks.
        /// </summary>
        public virtual List<Notification> GetNotificationList(Network network, long launchTicks)
        {
            ScanResult result = _result;
            if (result == null || result.Time.Ticks < launchTicks)
                return new List<Notification>();
            return result.Notifications.Select(n => n.Copy()).ToList();
        }

        /// <summary>
        /// New copies of the last result's devices on the network (null: on every network).
        /// </summary>
        public virtual List<Device> GetDeviceList(Network network)
        {
            ScanResult result = _result;
            if (result == null)
                return new List<Device>();
            return result.Devices.Where(d => network == null || d.NetworkName == network.Name).Select(d => d.Copy()).ToList();
        }

        public virtual void LogGetDeviceList()
        {
            ScanResult result = _result;
            if (result == null)
                return;
            foreach (Device d in result.Devices)
                Trace.WriteLine(string.Format("NetworkInfo device: {0} {1} {2} {3}", d.Type, d.Name, d.AdapterIPAddress, d.AdapterMACAddress));
        }

        /// <summary>
        /// Writes the last result as XML to the user's local application data folder.
        /// </summary>
        public void SaveResult()
        {
            ScanResult result = _result;
            Directory.CreateDirectory(Path.GetDirectoryName(ResultLastPath));
            ToXml(result.Time, result.LaunchTicks, result.Network, result.Notifications, result.Devices).Save(ResultLastPath);
        }

        public static string LoadResultLastXml()
        {
            return File.ReadAllText(ResultLastPath);
        }

        /// <summary>
        /// The devices that the scan under way has found so far, in the shape that SaveResult
        /// writes. The program asks only for the raw list.
        /// </summary>
        public string GetDeviceListXml(bool raw)
        {
            List<Device> devices;
            lock (_lock)
                devices = _scanDevices.ToList();
            return ToXml(DateTime.Now, 0, null, new List<Notification>(), devices).ToString();
        }

        public void Dispose()
        {
            lock (_lock)
            {
                if (_scan != null)
                    _scan.Cancel();
                IsStarted = false;
            }
        }

        private static XDocument ToXml(DateTime time, long launchTicks, Network network, List<Notification> notifications, List<Device> devices)
        {
            return new XDocument(new XElement("ScanResult",
                new XAttribute("Time", time.ToString("yyyy-MM-dd HH:mm:ss")),
                new XAttribute("Id", launchTicks),
                new XAttribute("Network", network == null ? "" : network.DisplayName),
                new XElement("Notifications", notifications.Select(n => new XElement("Notification",
                    new XAttribute("Level", n.SeverityLevel),
                    new XElement("Name", n.Name),
                    new XElement("Description", n.Description)))),
                new XElement("Devices", devices.Select(d => new XElement("Device",
                    typeof(Device).GetProperties()
                        .Where(p => p.PropertyType == typeof(string) && !string.IsNullOrEmpty((string)p.GetValue(d)))
                        .Select(p => new XElement(p.Name, p.GetValue(d))))))));
        }

        private void Scan(string networkName, List<Device> devices, CancellationToken token)
        {
            foreach (NetworkInterface ni in UpInterfaces().Where(i => networkName == null || i.Name == networkName))
            {
                foreach (Device device in FindDevices(ni))
                {
                    lock (_lock)
                    {
                        if (token.IsCancellationRequested)
                            return;
                        devices.Add(device);
                    }
                }
            }
        }

        /// <summary>
        /// This computer, each gateway, every other neighbour on the interface, and the Internet
        /// when there is a gateway.
        /// </summary>
        private static IEnumerable<Device> FindDevices(NetworkInterface ni)
        {
            IPInterfaceProperties ip = ni.GetIPProperties();
            string hostName = Dns.GetHostName();
            yield return new Device
            {
                NetworkName = ni.Name,
                Type = "COMPUTER",
                Name = hostName,
                HostName = hostName,
                OperatingSystem = Environment.OSVersion.Platform.ToString(),
                OperatingSystemVersion = Environment.OSVersion.Version.ToString(),
                AdapterIPAddress = IPv4(ip.UnicastAddresses.Select(u => u.Address)).FirstOrDefault(),
                AdapterMACAddress = string.Join(":", ni.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))),
                AdapterSpeed = ni.Speed > 0 ? (ni.Speed / 1000000) + " Mbps" : null,
                ConnectionType = ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? "WIRELESS"
                    : ni.NetworkInterfaceType.ToString().Contains("Ethernet") ? "WIRED" : "UNKNOWN"
            };

            Dictionary<string, string> neighbours = ReadNeighbours(ni.Name);
            List<string> gateways = IPv4(ip.GatewayAddresses.Select(g => g.Address)).ToList();
            foreach (string gateway in gateways)
                yield return Neighbour("GATEWAY", ni.Name, gateway, neighbours);
            foreach (string address in neighbours.Keys.Except(gateways))
                yield return Neighbour("NETWORKDEVICE", ni.Name, address, neighbours);
            if (gateways.Count > 0)
                yield return new Device { NetworkName = ni.Name, Type = "INTERNET", Name = "INTERNET", ConnectionType = "UNKNOWN" };
        }

        /// <summary>
        /// A device known only by its address: its name is its type, which the views replace by
        /// the type's display name.
        /// </summary>
        private static Device Neighbour(string type, string networkName, string address, Dictionary<string, string> neighbours)
        {
            string mac;
            neighbours.TryGetValue(address, out mac);
            return new Device
            {
                NetworkName = networkName,
                Type = type,
                Name = type,
                AdapterIPAddress = address,
                AdapterMACAddress = mac,
                ConnectionType = "UNKNOWN"
            };
        }

        /// <summary>
        /// Address to MAC of the complete entries of the neighbour table on the interface.
        /// </summary>
        private static Dictionary<string, string> ReadNeighbours(string interfaceName)
        {
            var neighbours = new Dictionary<string, string>();
            if (!File.Exists(NeighbourTable))
                return neighbours;
            // Columns: IP address, HW type, Flags, HW address, Mask, Device. Flags 0x0 is an
            // incomplete entry.
            foreach (string line in File.ReadAllLines(NeighbourTable).Skip(1))
            {
                string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length >= 6 && f[5] == interfaceName && f[2] != "0x0")
                    neighbours[f[0]] = f[3].ToUpperInvariant();
            }
            return neighbours;
        }

        private static IEnumerable<NetworkInterface> UpInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Where(ni =>
                ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }

        private static IEnumerable<string> IPv4(IEnumerable<IPAddress> addresses)
        {
            return addresses.Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(a => a.ToString());
        }
    }
}
