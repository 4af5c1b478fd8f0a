namespace RalleZa.Types
{
    public enum AutomationScriptItemState
    {
    }
}
