namespace RalleZa.Types
{
    public enum AutomationAdHocScriptExecutionState
    {
        Running,

        /// <summary>The script ended by itself, whatever its exit code.</summary>
        Completed,

        /// <summary>The script was stopped before it ended.</summary>
        Stopped
    }
}
