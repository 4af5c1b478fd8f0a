/*
 * Wire enum for a role instance's state, parsed by name. Its public counterpart
 * VirtualMachineInstanceStatus adds DeletingVM after StoppingVM, so the numbers split from that
 * point: StoppedVM is 9 here but 10 there, and any conversion must go by name.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "InstanceStatus")]
    enum InstanceStatus
    {
        [EnumMember]RoleStateUnknown,
        [EnumMember]CreatingVM,
        [EnumMember]StartingVM,
        [EnumMember]CreatingRole,
        [EnumMember]StartingRole,
        [EnumMember]ReadyRole,
        [EnumMember]BusyRole,
        [EnumMember]StoppingRole,
        [EnumMember]StoppingVM,
        [EnumMember]StoppedVM,
        [EnumMember]RestartingRole,
        [EnumMember]CyclingRole,
        [EnumMember]FailedStartingVM,
        [EnumMember]UnresponsiveRole,
        [EnumMember]Provisioning
    }
}
