using System.Collections.Generic;

namespace RalleZa.Service.Configuration.Management.VM
{
    /// <summary>
    /// A WMI namespace as HyperVManager reads and commands it: the instances of a class, each as
    /// its properties (and the system property __PATH) by name, and a method called on the
    /// instance at a path, which answers the method's return value.
    /// </summary>
    public interface IWmiNamespace
    {
        List<Dictionary<string, object>> GetInstances(string className);

        uint InvokeMethod(string path, string methodName, IDictionary<string, object> parameters);
    }
}
