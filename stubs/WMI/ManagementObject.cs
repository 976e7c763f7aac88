// Stand-in for WMI (System.Management), which Mono does not implement: only the members the program
// calls. Win32_LogicalDisk's VolumeSerialNumber is taken from this machine's id (/etc/machine-id, first
// 8 hex digits, upper case), so it stays the same on this machine and differs between machines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ManagementObject(string path)
        {
            string className = path.Split('=')[0].Trim();
            if (className == "Win32_LogicalDisk")
            {
                values["VolumeSerialNumber"] = MachineId().Substring(0, 8).ToUpperInvariant();
            }
            Properties = new PropertyDataCollection(values);
        }

        public PropertyDataCollection Properties { get; }

        private static string MachineId()
        {
            foreach (string file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (File.Exists(file))
                {
                    string id = new string(File.ReadAllText(file).Where(Uri.IsHexDigit).ToArray());
                    if (id.Length >= 8) return id;
                }
            }
            throw new ManagementException("No machine id on this machine.");
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values) => this.values = values;

        public PropertyData this[string propertyName] =>
            values.ContainsKey(propertyName) ? new PropertyData(values[propertyName]) : throw new ManagementException("Not found");
    }

    public class PropertyData
    {
        internal PropertyData(object value) => Value = value;

        public object Value { get; }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
