namespace RalleZa.Types
{
    /// <summary>
    /// Numbered by position like the Azure commands: START 0, RESTART 1, STOP 2, TERMINATE 3.
    /// </summary>
    public enum AmazonVirtualMachineInstanceCommand
    {
        START,
        RESTART,
        STOP,
        TERMINATE
    }
}
