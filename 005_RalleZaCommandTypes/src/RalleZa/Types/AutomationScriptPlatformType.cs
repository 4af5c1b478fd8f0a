namespace RalleZa.Types
{
    public enum AutomationScriptPlatformType
    {
    }
}
