// Stand-in for Windows Management (WMI), which Mono's System.Management does not implement
// (it throws NotImplementedException). Only the members the program calls. The class
// win32_process is answered from /proc; every other class gives an empty collection, as a
// machine that reports none.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            string[] words = query.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("from", StringComparison.OrdinalIgnoreCase));
            string wmiClass = from >= 0 && from + 1 < words.Length ? words[from + 1] : "";
            // Only the class name after FROM is read. A WHERE clause or property list is ignored,
            // so every readable process comes back, where WMI would filter by the clause.
            if (!wmiClass.Equals("win32_process", StringComparison.OrdinalIgnoreCase))
            {
                return new ManagementObjectCollection(new List<ManagementBaseObject>());
            }
            var processes = new List<ManagementBaseObject>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                uint pid;
                if (!uint.TryParse(Path.GetFileName(dir), out pid))
                {
                    continue;
                }
                try
                {
                    string commandLine = string.Join(" ", File.ReadAllText(Path.Combine(dir, "cmdline"), Encoding.UTF8)
                        .Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));
                    var properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    properties["ProcessId"] = pid;
                    properties["CommandLine"] = commandLine.Length == 0 ? null : commandLine;
                    // Only ProcessId, CommandLine and Name are set. Asking for any other property
                    // throws KeyNotFoundException here, while WMI throws ManagementException. Name
                    // comes from /proc comm, which Linux cuts to 15 characters.
                    properties["Name"] = File.ReadAllText(Path.Combine(dir, "comm")).TrimEnd('\n');
                    processes.Add(new ManagementObject(properties));
                }
                catch (IOException)
                {
                    // The process ended while it was read.
                }
            }
            return new ManagementObjectCollection(processes);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private List<ManagementBaseObject>.Enumerator inner;

            internal ManagementObjectEnumerator(List<ManagementBaseObject>.Enumerator inner)
            {
                this.inner = inner;
            }

            public ManagementBaseObject Current => inner.Current;

            object IEnumerator.Current => Current;

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            public void Reset()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] => GetPropertyValue(propertyName);

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }
}
