namespace RalleZa.Types
{
    public enum VirtualMachineReplicationState
    {
        Disabled,
        ReadyForReplication,
        WaitingToCompleteInitialReplication,
        Replicating,
        SyncedReplicationComplete,
        Recovered,
        Committed,
        Suspended,
        Critical,
        WaitingToStartResynchronization,
        Resynchronizing,
        ResynchronizationSuspended
    }
}
