// Stand-in for WMI's System.Management, which Mono does not implement (ManagementObjectSearcher.Get()
// throws NotImplementedException there). It answers tLyrics' one query, Win32_NetworkAdapterConfiguration
// WHERE IPEnabled='TRUE', from System.Net.NetworkInformation: one object per interface that is up, not
// loopback and has an IPv4 address, with "MACAddress" as "AA:BB:CC:DD:EE:FF" and "IPAddress" as a string[].
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
        }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(ObjectQuery query)
        {
        }

        public ManagementObjectCollection Get()
        {
            var adapters = new List<ManagementObject>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string[] ipv4 = nic.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(a => a.Address.ToString()).ToArray();
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || ipv4.Length == 0)
                {
                    continue;
                }
                string mac = string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                var adapter = new ManagementObject();
                adapter.properties["MACAddress"] = mac;
                adapter.properties["IPAddress"] = ipv4;
                adapters.Add(adapter);
            }
            return new ManagementObjectCollection(adapters);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
