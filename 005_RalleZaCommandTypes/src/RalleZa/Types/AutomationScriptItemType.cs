namespace RalleZa.Types
{
    public enum AutomationScriptItemType
    {
    }
}
