// A plain stand-in for WMI. Get() reads the instances of the class named after "From" in the
// query from <ClassName>.txt in the current folder: one a line, its properties as Name=Value
// pairs separated by tabs. A property that a line does not hold reads as null.
using System.Collections.Generic;
using System.IO;
namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;
        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }
        public ManagementObjectCollection Get()
        {
            string[] words = queryString.Split(' ');
            ManagementObjectCollection collection = new ManagementObjectCollection();
            foreach (string line in File.ReadLines(words[Array.IndexOf(words, "From") + 1] + ".txt"))
            {
                ManagementBaseObject instance = new ManagementBaseObject();
                foreach (string pair in line.Split('\t'))
                {
                    string[] parts = pair.Split('=', 2);
                    if (parts.Length == 2)
                    {
                        instance[parts[0]] = parts[1];
                    }
                }
                collection.Add(instance);
            }
            return collection;
        }
        public void Dispose()
        {
        }
    }
    public class ManagementObjectCollection : List<ManagementBaseObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }
    public class ManagementBaseObject : Dictionary<string, string>
    {
        public object GetPropertyValue(string propertyName)
        {
            return ContainsKey(propertyName) ? this[propertyName] : null;
        }
    }
}
