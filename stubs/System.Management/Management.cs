// Stand-in for WMI (System.Management), which Mono does not implement: answers the two classes
// DataStore reads, Win32_Processor (ProcessorId) from /proc/cpuinfo and
// Win32_NetworkAdapterConfiguration (MacAddress) from /sys/class/net.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Management
{
    /// <summary>
    /// A WMI class of this machine; only the two classes DataStore reads are known.
    /// </summary>
    public class ManagementClass
    {
        private readonly string _path;

        /// <summary>
        /// An unknown class name throws ArgumentException here, when the object is built.
        /// System.Management builds the object without looking the class up, and reports an invalid
        /// class with a ManagementException only when it is used, as by GetInstances.
        /// </summary>
        public ManagementClass(string path)
        {
            if (path != "Win32_Processor" && path != "Win32_NetworkAdapterConfiguration")
                throw new ArgumentException("Unknown WMI class " + path, "path");
            _path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(_path == "Win32_Processor" ? Processors() : Adapters());
        }

        /// <summary>
        /// One instance per physical processor. ProcessorId is what CPUID leaf 1 gives, as WMI
        /// shows it: the feature bits (EDX) then the signature (EAX), in hex.
        /// </summary>
        private static List<ManagementObject> Processors()
        {
            List<ManagementObject> result = new List<ManagementObject>();
            HashSet<string> seen = new HashSet<string>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (string line in block.Split('\n'))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                        fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                string physical;
                fields.TryGetValue("physical id", out physical);
                if (!seen.Add(physical ?? ""))
                    continue;
                ManagementObject processor = new ManagementObject();
                processor.Properties.Set("ProcessorId", ProcessorId(fields));
                result.Add(processor);
            }
            return result;
        }

        // The CPUID leaf 1 EDX feature bits, as /proc/cpuinfo names them (null: reserved).
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        private static string ProcessorId(Dictionary<string, string> fields)
        {
            string family, model, stepping, flags;
            if (!fields.TryGetValue("cpu family", out family) || !fields.TryGetValue("model", out model) || !fields.TryGetValue("stepping", out stepping))
                return null;
            int f = int.Parse(family, CultureInfo.InvariantCulture), m = int.Parse(model, CultureInfo.InvariantCulture);
            uint eax = (uint)(int.Parse(stepping, CultureInfo.InvariantCulture) & 0xF) | (uint)(m & 0xF) << 4 | (uint)(m >> 4) << 16;
            eax |= f < 0xF ? (uint)f << 8 : 0xFu << 8 | (uint)(f - 0xF) << 20;
            uint edx = 0;
            if (fields.TryGetValue("flags", out flags))
            {
                string[] names = flags.Split(' ');
                for (int bit = 0; bit < 32; bit++)
                    if (EdxFlags[bit] != null && names.Contains(EdxFlags[bit]))
                        edx |= 1u << bit;
            }
            return edx.ToString("X8") + eax.ToString("X8");
        }

        /// <summary>
        /// One instance per network interface, in interface index order; MacAddress is null for
        /// interfaces without a hardware address (loopback).
        /// </summary>
        private static List<ManagementObject> Adapters()
        {
            List<KeyValuePair<int, ManagementObject>> adapters = new List<KeyValuePair<int, ManagementObject>>();
            if (!Directory.Exists("/sys/class/net"))
                return new List<ManagementObject>();
            foreach (string dir in Directory.GetDirectories("/sys/class/net"))
            {
                string address = Read(Path.Combine(dir, "address"));
                if (address == null || address.Trim('0', ':') == "")
                    address = null;
                int index;
                int.TryParse(Read(Path.Combine(dir, "ifindex")), out index);
                ManagementObject adapter = new ManagementObject();
                adapter.Properties.Set("MacAddress", address == null ? null : address.ToUpperInvariant());
                adapters.Add(new KeyValuePair<int, ManagementObject>(index, adapter));
            }
            return adapters.OrderBy(a => a.Key).Select(a => a.Value).ToList();
        }

        private static string Read(string file)
        {
            try
            {
                return File.ReadAllText(file).Trim();
            }
            catch (IOException)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// This stub only enumerates. The System.Management collection is also an ICollection with
    /// Count and CopyTo, and it is IDisposable.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection _properties = new PropertyDataCollection();

        public PropertyDataCollection Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// This indexer is read-only in this stub. System.Management also lets a property be set
        /// through it.
        /// </summary>
        public object this[string propertyName]
        {
            get { return _properties[propertyName].Value; }
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> _properties = new Dictionary<string, PropertyData>();

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData property;
                // A missing property gives ArgumentException in this stub, unlike
                // System.Management, which throws a ManagementException with a not-found code.
                if (!_properties.TryGetValue(propertyName, out property))
                    throw new ArgumentException("Not found: " + propertyName, "propertyName");
                return property;
            }
        }

        internal void Set(string name, object value)
        {
            _properties[name] = new PropertyData(value);
        }
    }

    public class PropertyData
    {
        private readonly object _value;

        internal PropertyData(object value)
        {
            _value = value;
        }

        public object Value
        {
            get { return _value; }
        }
    }
}
