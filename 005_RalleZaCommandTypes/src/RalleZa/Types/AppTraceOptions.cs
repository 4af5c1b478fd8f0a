namespace RalleZa.Types
{
    /// <summary>
    /// Trace sources of the agent's parts.
    /// </summary>
    public static class AppTraceOptions
    {
        public const string AppProvider = "AppProvider";
        public const string FileTransferOperation = "FileTransferOperation";
    }
}
