// A stand-in for WMI (System.Management), which is a service of Windows: Mono's own assembly only
// throws NotImplementedException. It holds only the members that GatherPC calls, and answers each
// "SELECT * FROM <class>" from a text file for the host, <host>.wmi, in the folder that the
// environment variable WMI_STANDIN_DIR names. In that file a line [ClassName] starts an instance,
// Name=value sets a property to that text, Name= to null and Name={3,9} to a ushort[]; blank lines
// and lines starting with # are skipped. A class that no instance in the file has is, as on a
// Windows that lacks it, an invalid class. It does no sign-in: credentials are taken as given.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ObjectQuery
    {
        internal readonly string QueryString;

        public ObjectQuery(string query)
        {
            QueryString = query;
        }
    }

    public class ManagementScope
    {
        readonly string path;
        readonly ConnectionOptions options;
        List<ManagementObject> instances;

        public ManagementScope(string path, ConnectionOptions options)
        {
            this.path = path;
            this.options = options;
        }

        // Connects as WMI does on the first query, and reads every instance of the host; later
        // queries on the same scope use what was read.
        internal List<ManagementObject> Connect()
        {
            if (instances != null)
                return instances;
            string host = path.TrimStart('\\').Split('\\')[0];
            if ((host.Equals("localhost", StringComparison.OrdinalIgnoreCase) || host == ".") && options.Username != null)
                throw new ManagementException("User credentials cannot be used for local connections");
            string folder = Environment.GetEnvironmentVariable("WMI_STANDIN_DIR");
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder))
                    if (Path.GetFileName(file).Equals(host + ".wmi", StringComparison.OrdinalIgnoreCase))
                        return instances = Read(file);
            throw new COMException("The RPC server is unavailable.", unchecked((int)0x800706BA));
        }

        static List<ManagementObject> Read(string file)
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            ManagementObject instance = null;
            foreach (string line in File.ReadAllLines(file))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                    continue;
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    instance = new ManagementObject(text.Substring(1, text.Length - 2));
                    instances.Add(instance);
                    continue;
                }
                int equals = text.IndexOf('=');
                if (equals < 1 || instance == null)
                    throw new FormatException(file + ": " + line);
                string value = text.Substring(equals + 1);
                object property = value;
                if (value.Length == 0)
                    property = null;
                else if (value.StartsWith("{") && value.EndsWith("}"))
                    property = Array.ConvertAll(
                        value.Trim('{', '}').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), ushort.Parse);
                instance.Properties.Add(text.Substring(0, equals), property);
            }
            return instances;
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly ManagementScope scope;
        readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> instances = scope.Connect();
            Match match = Regex.Match(query.QueryString, @"^\s*select\s+\*\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new ManagementException("Invalid query");
            return new ManagementObjectCollection(instances.FindAll(
                instance => instance.ClassName.Equals(match.Groups[1].Value, StringComparison.OrdinalIgnoreCase)));
        }

        // The stand-in holds no WMI enumerator, so its searcher and results have nothing to release.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        // As with WMI, a class the host lacks fails when the results are read, not at Get.
        public IEnumerator GetEnumerator()
        {
            if (instances.Count == 0)
                throw new ManagementException("Invalid class", ManagementStatus.InvalidClass);
            return instances.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        internal readonly string ClassName;

        internal ManagementObject(string className)
        {
            ClassName = className;
        }

        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> properties =
            new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        // WMI property names are not case-sensitive; a name the class lacks is "Not found".
        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData property;
                if (!properties.TryGetValue(propertyName, out property))
                    throw new ManagementException("Not found");
                return property;
            }
        }

        internal void Add(string name, object value)
        {
            properties[name] = new PropertyData(value);
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public enum ManagementStatus
    {
        Failed = unchecked((int)0x80041001),
        InvalidClass = unchecked((int)0x80041010)
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message, ManagementStatus errorCode = ManagementStatus.Failed) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ManagementStatus ErrorCode { get; }
    }
}
