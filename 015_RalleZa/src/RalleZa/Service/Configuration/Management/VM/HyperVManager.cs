using System;
using System.Collections.Generic;
using System.Linq;
using HyperVWmi;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.VM
{
    /// <summary>
    /// The Hyper-V server of this computer through its WMI namespace (root\virtualization\v2 from
    /// Windows Server 2012 on, root\virtualization before): the hosting computer, its virtual
    /// machines, their state and replication, and the commands that change them.
    /// </summary>
    public class HyperVManager : VirtualServerManager
    {
        private const string V1Namespace = @"root\virtualization";
        private const string V2Namespace = @"root\virtualization\v2";
        private const string ComputerSystem = "Msvm_ComputerSystem";

        /// <summary>What a WMI method answers when it is done, or has started a job that finishes it.</summary>
        private const uint Completed = 0;
        private const uint JobStarted = 4096;

        private readonly IWmiNamespace wmi;

        /// <summary>Works on this computer's Hyper-V namespace (the stand-in where one is given).</summary>
        public HyperVManager()
            : this(HyperVWmiStub.Local ?? (IWmiNamespace)new WmiNamespace(IsV2() ? V2Namespace : V1Namespace))
        {
        }

        /// <summary>Works on the given namespace.</summary>
        public HyperVManager(IWmiNamespace wmi)
        {
            this.wmi = wmi;
        }

        /// <summary>Whether this computer has the version 2 namespace (with replication).</summary>
        public static bool IsV2()
        {
            try
            {
                return new WmiNamespace(V2Namespace).Exists();
            }
            catch (Exception ex)
            {
                // No WMI at all (not Windows): no Hyper-V either.
                TraceLog.Trace("HyperV", ex.Message);
                return false;
            }
        }

        /// <summary>The hosting computer, as the one host of this namespace.</summary>
        public List<VirtualMachine> GetHosts()
        {
            return Systems("Hosting Computer System").Select(ToVirtualMachine).ToList();
        }

        /// <summary>The virtual machines of the host; none when the host is not this one.</summary>
        public List<VirtualMachine> GetVirtualMachines(string hostIdentifier)
        {
            bool thisHost = Systems("Hosting Computer System").Any(host => string.Equals((string)host["Name"], hostIdentifier, StringComparison.OrdinalIgnoreCase));
            return thisHost ? GetVirtualMachines() : new List<VirtualMachine>();
        }

        public override List<VirtualMachine> GetVirtualMachines()
        {
            return Systems("Virtual Machine").Select(ToVirtualMachine).ToList();
        }

        public override VirtualMachineDetails GetVirtualMachineDetails(string identifier)
        {
            Dictionary<string, object> machine = FindMachine(identifier);
            return new VirtualMachineDetails
            {
                Identifier = (string)machine["Name"],
                Name = (string)machine["ElementName"],
                State = ToState(machine),
                ReplicationHealth = ToReplicationHealth(machine)
            };
        }

        /// <summary>
        /// Asks for the state that the command names (Msvm_ComputerSystem.RequestStateChange:
        /// 2 running, 3 off, 4 shut down by the guest, 6 saved, 9 paused, 11 reset).
        /// </summary>
        public override bool ExecuteSystemCommand(string identifier, VirtualMachineCommand command)
        {
            ushort requestedState;
            switch (command)
            {
                case VirtualMachineCommand.Start:
                    requestedState = 2;
                    break;
                case VirtualMachineCommand.TurnOff:
                    requestedState = 3;
                    break;
                case VirtualMachineCommand.ShutDown:
                    requestedState = 4;
                    break;
                case VirtualMachineCommand.Save:
                    requestedState = 6;
                    break;
                case VirtualMachineCommand.Pause:
                    requestedState = 9;
                    break;
                case VirtualMachineCommand.Reset:
                    requestedState = 11;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }

            Dictionary<string, object> machine = FindMachine(identifier);
            return Succeeded(wmi.InvokeMethod((string)machine["__PATH"], "RequestStateChange",
                new Dictionary<string, object> { { "RequestedState", requestedState } }));
        }

        public override VirtualMachineReplicationStatuses GetVirtualMachineReplicationStatuses(string identifier)
        {
            Dictionary<string, object> machine = FindMachine(identifier);
            return new VirtualMachineReplicationStatuses
            {
                Id = identifier,
                Statuses = new List<VirtualMachineReplicationStatus>
                {
                    new VirtualMachineReplicationStatus
                    {
                        Health = ToReplicationHealth(machine),
                        State = (VirtualMachineReplicationState)Convert.ToInt32(machine["ReplicationState"] ?? 0)
                    }
                }
            };
        }

        /// <summary>
        /// Asks the replication service to move the machine's replication to the command's state
        /// (Msvm_ReplicationService.RequestReplicationStateChange: 3 replicating, 7 suspended).
        /// </summary>
        public override bool ExecuteReplicationCommand(string identifier, VirtualMachineReplicationCommand command)
        {
            VirtualMachineReplicationState requestedState;
            switch (command)
            {
                case VirtualMachineReplicationCommand.Resume:
                    requestedState = VirtualMachineReplicationState.Replicating;
                    break;
                case VirtualMachineReplicationCommand.Suspend:
                    requestedState = VirtualMachineReplicationState.Suspended;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }

            Dictionary<string, object> machine = FindMachine(identifier);
            Dictionary<string, object> service = wmi.GetInstances("Msvm_ReplicationService").First();
            return Succeeded(wmi.InvokeMethod((string)service["__PATH"], "RequestReplicationStateChange", new Dictionary<string, object>
            {
                { "ComputerSystem", machine["__PATH"] },
                { "RequestedState", (ushort)requestedState }
            }));
        }

        private IEnumerable<Dictionary<string, object>> Systems(string caption)
        {
            return wmi.GetInstances(ComputerSystem).Where(system => (string)system["Caption"] == caption);
        }

        private Dictionary<string, object> FindMachine(string identifier)
        {
            return Systems("Virtual Machine").FirstOrDefault(machine => string.Equals((string)machine["Name"], identifier, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("No virtual machine " + identifier, nameof(identifier));
        }

        private static bool Succeeded(uint returnValue)
        {
            return returnValue == Completed || returnValue == JobStarted;
        }

        private static VirtualMachine ToVirtualMachine(Dictionary<string, object> system)
        {
            return new VirtualMachine
            {
                Identifier = (string)system["Name"],
                Name = (string)system["ElementName"],
                Description = (string)system["Description"],
                State = ToState(system),
                HealthState = ToHealthState(system)
            };
        }

        /// <summary>EnabledState: 2 running, 3 off, 6 saved (32769 on version 1), 9 paused (32768 on version 1).</summary>
        private static VirtualMachineState ToState(Dictionary<string, object> system)
        {
            switch (Convert.ToInt32(system["EnabledState"]))
            {
                case 2:
                    return VirtualMachineState.Running;
                case 3:
                    return VirtualMachineState.Off;
                case 6:
                case 32769:
                    return VirtualMachineState.Saved;
                case 9:
                case 32768:
                    return VirtualMachineState.Paused;
                default:
                    return VirtualMachineState.Unknown;
            }
        }

        /// <summary>HealthState: 5 OK, 20 major failure, 25 critical failure.</summary>
        private static VirtualMachineHealthState ToHealthState(Dictionary<string, object> system)
        {
            switch (Convert.ToInt32(system["HealthState"]))
            {
                case 5:
                    return VirtualMachineHealthState.Healthy;
                case 20:
                    return VirtualMachineHealthState.MajorFailure;
                case 25:
                    return VirtualMachineHealthState.CriticalFailure;
                default:
                    return VirtualMachineHealthState.Unknown;
            }
        }

        /// <summary>ReplicationHealth: 0 not applicable, 1 normal, 2 warning, 3 critical (none on version 1).</summary>
        private static VirtualMachineReplicationHealth ToReplicationHealth(Dictionary<string, object> system)
        {
            return system.TryGetValue("ReplicationHealth", out object health) && health != null
                ? (VirtualMachineReplicationHealth)Convert.ToInt32(health)
                : VirtualMachineReplicationHealth.NotApplicable;
        }
    }
}
