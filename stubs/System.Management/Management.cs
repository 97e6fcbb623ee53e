// Stand-in for System.Management: Mono's ManagementObjectSearcher.Get() throws
// NotImplementedException. Only the query the service makes is answered:
//   select CommandLine from Win32_Process where Name='<name>'
// from /proc, where a process name matches with or without ".exe".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Answers a process query by scanning the numeric /proc entries and wrapping each matching
    /// process in a ManagementObject, which the searcher gathers into the collection that callers
    /// enumerate.
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // An unknown property gives null here, unlike System.Management, which throws
            // ManagementException; the selected fields are ignored too, so every row carries all
            // three properties.
            get { return properties.TryGetValue(propertyName, out object value) ? value : null; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>The rows are read from /proc: nothing to release.</summary>
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex Query = new Regex(@"^\s*select\s+(?<fields>[\w\s,]+?)\s+from\s+Win32_Process\s+where\s+Name\s*=\s*'(?<name>[^']*)'\s*$", RegexOptions.IgnoreCase);
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Query.Match(query);
            if (!match.Success)
                throw new ManagementException("Query not supported by this stand-in: " + query);
            string wanted = StripExe(match.Groups["name"].Value);
            List<ManagementObject> found = new List<ManagementObject>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                if (!int.TryParse(Path.GetFileName(dir), out int pid))
                    continue;
                try
                {
                    string[] argv = File.ReadAllText(dir + "/cmdline").TrimEnd('\0').Split('\0');
                    string name = File.ReadAllText(dir + "/comm").Trim();
                    if (!string.Equals(StripExe(name), wanted, StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(StripExe(Path.GetFileName(argv[0])), wanted, StringComparison.OrdinalIgnoreCase))
                        continue;
                    found.Add(new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                    {
                        { "CommandLine", string.Join(" ", argv) },
                        { "Name", name },
                        { "ProcessId", (uint)pid }
                    }));
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            return new ManagementObjectCollection(found);
        }

        /// <summary>Nothing is held between queries: nothing to release.</summary>
        public void Dispose() { }

        private static string StripExe(string name)
        {
            return name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }
}
