namespace RalleZa.Types
{
    public enum AzureVirtualMachineInstanceStatus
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
