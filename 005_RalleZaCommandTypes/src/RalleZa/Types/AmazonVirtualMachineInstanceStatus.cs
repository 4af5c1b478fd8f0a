namespace RalleZa.Types
{
    /// <summary>
    /// The instance states; Unknown for a state this list does not name.
    /// </summary>
    public enum AmazonVirtualMachineInstanceStatus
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
