namespace RalleZa.Types
{
    public enum ScriptVariableType
    {
    }
}
