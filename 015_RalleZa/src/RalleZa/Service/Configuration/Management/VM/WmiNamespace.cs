using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace RalleZa.Service.Configuration.Management.VM
{
    /// <summary>A WMI namespace of this computer through System.Management (Windows only).</summary>
    internal sealed class WmiNamespace : IWmiNamespace
    {
        private readonly ManagementScope scope;

        public WmiNamespace(string path)
        {
            scope = new ManagementScope(path);
        }

        public bool Exists()
        {
            try
            {
                scope.Connect();
                return scope.IsConnected;
            }
            catch (ManagementException)
            {
                return false;
            }
        }

        public List<Dictionary<string, object>> GetInstances(string className)
        {
            using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery("SELECT * FROM " + className)))
            {
                return searcher.Get().Cast<ManagementBaseObject>()
                    .Select(instance => instance.Properties.Cast<PropertyData>().Concat(instance.SystemProperties.Cast<PropertyData>())
                        .ToDictionary(property => property.Name, property => property.Value))
                    .ToList();
            }
        }

        public uint InvokeMethod(string path, string methodName, IDictionary<string, object> parameters)
        {
            using (var instance = new ManagementObject(scope, new ManagementPath(path), null))
            using (ManagementBaseObject input = instance.GetMethodParameters(methodName))
            {
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    input[parameter.Key] = parameter.Value;
                }

                using (ManagementBaseObject output = instance.InvokeMethod(methodName, input, null))
                {
                    return (uint)output["ReturnValue"];
                }
            }
        }
    }
}
