namespace RalleZa.Types
{
    public enum ScriptVariableDataType
    {
    }
}
