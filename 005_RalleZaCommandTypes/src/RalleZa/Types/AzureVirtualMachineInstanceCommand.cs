namespace RalleZa.Types
{
    /// <summary>
    /// Numbered by position: START 0, RESTART 1, SHUTDOWN 2, DELETE 3.
    /// </summary>
    public enum AzureVirtualMachineInstanceCommand
    {
        START,
        RESTART,
        SHUTDOWN,
        DELETE
    }
}
