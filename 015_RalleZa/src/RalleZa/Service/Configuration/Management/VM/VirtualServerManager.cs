using System.Collections.Generic;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.VM
{
    /// <summary>
    /// The virtual machines of this computer's virtualization server, as the agent reports and
    /// commands them.
    /// </summary>
    public abstract class VirtualServerManager
    {
        public abstract List<VirtualMachine> GetVirtualMachines();

        public abstract VirtualMachineDetails GetVirtualMachineDetails(string identifier);

        /// <summary>Runs a power command; false when the server refuses it.</summary>
        public abstract bool ExecuteSystemCommand(string identifier, VirtualMachineCommand command);

        public abstract VirtualMachineReplicationStatuses GetVirtualMachineReplicationStatuses(string identifier);

        /// <summary>Changes the machine's replication; false when the server refuses it.</summary>
        public abstract bool ExecuteReplicationCommand(string identifier, VirtualMachineReplicationCommand command);
    }
}
