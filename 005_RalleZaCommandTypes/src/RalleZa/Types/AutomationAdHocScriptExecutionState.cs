namespace RalleZa.Types
{
    public enum AutomationAdHocScriptExecutionState
    {
    }
}
