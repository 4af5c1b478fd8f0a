/*
 * Public instance state, like the proxy InstanceStatus but with DeletingVM at 9, which moves
 * StoppedVM and every member after it up by one.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
    public enum VirtualMachineInstanceStatus
    {
        RoleStateUnknown,
        CreatingVM,
        StartingVM,
        CreatingRole,
        StartingRole,
        ReadyRole,
        BusyRole,
        StoppingRole,
        StoppingVM,
        DeletingVM,
        StoppedVM,
        RestartingRole,
        CyclingRole,
        FailedStartingVM,
        UnresponsiveRole,
        Provisioning
    }
}
