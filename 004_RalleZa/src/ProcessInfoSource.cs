using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

/// <summary>
/// Lists the processes running on this machine.
/// </summary>
internal sealed class ProcessInfoSource : IDiscoveredDevices
{
    /// <inheritdoc />
    public IEnumerable<StringValueHolder> ListDiscoveredDevices()
    {
        // The sequence is lazy, so process names are read only when the caller enumerates, and
        // each enumeration takes a fresh snapshot of the process list.
        return Process.GetProcesses().Select(e =>
        {
            StringValueHolder info = new StringValueHolder();
            info.SetValue(e.ProcessName);
            return info;
        });
    }
}
