// Stand-in for System.Management (WMI), which Mono does not implement. Compiled only off
// Windows (see DragRace.csproj). It holds only what AppKey calls: every query is answered with
// one object of the queried WMI class, the machine's first drive, whose SerialNumber is this
// machine's id (/etc/machine-id, or the host name where that file is missing or empty).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectSearcher(string scope, string query) : this(query)
        {
        }

        public ManagementObjectCollection Get()
        {
            var wmiClass = Regex.Match(query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            return new ManagementObjectCollection(new ManagementObject(wmiClass, MachineId()));
        }

        private static string MachineId()
        {
            var id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : string.Empty;
            return id.Length > 0 ? id : Environment.MachineName;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(params ManagementObject[] objects)
        {
            this.objects = new List<ManagementObject>(objects);
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly string serialNumber;

        internal ManagementObject(string wmiClass, string serialNumber)
        {
            this.serialNumber = serialNumber;
            Path = new ManagementPath(wmiClass + ".Tag=\"\\\\.\\PHYSICALDRIVE0\"");
        }

        public ManagementPath Path { get; }

        public object this[string propertyName]
        {
            get { return propertyName == "SerialNumber" ? serialNumber : null; }
        }
    }

    public class ManagementPath
    {
        internal ManagementPath(string relativePath)
        {
            RelativePath = relativePath;
        }

        public string RelativePath { get; }
    }
}
