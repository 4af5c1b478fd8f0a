namespace RalleZa.CloudManagement.Amazon.Types
{
    /// <summary>The instance states; Unknown for a state this list does not name.</summary>
    public enum VirtualMachineInstanceStatus
    {
        Unknown,
        Pending,
        Running,
        ShuttingDown,
        Terminated,
        Stopping,
        Stopped
    }
}
