// Stand-in for WMI's System.Management, which Mono does not implement. It answers
// Win32_NetworkAdapterConfiguration from System.Net.NetworkInformation with this machine's
// own adapters: IPEnabled, MACAddress (AA:BB:CC:DD:EE:FF) and IPAddress (IPv4 addresses).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            // Only Win32_NetworkAdapterConfiguration is answered; any other class throws, while
            // WMI enumerates any class.
            if (path != "Win32_NetworkAdapterConfiguration")
                throw new NotSupportedException(path);
            var list = new List<ManagementObject>();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                var ips = nic.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(a => a.Address.ToString()).ToArray();
                var bytes = nic.GetPhysicalAddress().GetAddressBytes();
                var o = new ManagementObject();
                // IPEnabled here means up with an IPv4 address, not WMI's TCP/IP-bound flag.
                o["IPEnabled"] = nic.OperationalStatus == OperationalStatus.Up && ips.Length > 0;
                o["MACAddress"] = string.Join(":", bytes.Select(b => b.ToString("X2")));
                o["IPAddress"] = ips;
                list.Add(o);
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string name]
        {
            // A missing property gives null here; System.Management's indexer throws.
            get { return properties.TryGetValue(name, out var v) ? v : null; }
            set { properties[name] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
