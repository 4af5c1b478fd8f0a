namespace RalleZa.CloudManagement.Amazon.Types
{
    /// <summary>
    /// Numbered by position like the Azure commands: START 0, RESTART 1, STOP 2, TERMINATE 3.
    /// </summary>
    public enum VirtualMachineInstanceCommand
    {
        START,
        RESTART,
        STOP,
        TERMINATE
    }
}
