using Microsoft.Win32;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    public static partial class DataFactory
    {
        /// <summary>How a service starts, from its registry key under the services key.</summary>
        public static ServiceStartupType GetServiceStartupType(string serviceName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName))
            {
                object start = key?.GetValue("Start");
                return start is int ? ServiceStartupType.Parse((int)start) : ServiceStartupType.Unknown;
            }
        }
    }
}
