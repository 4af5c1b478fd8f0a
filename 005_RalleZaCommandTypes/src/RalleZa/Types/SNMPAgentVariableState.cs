namespace RalleZa.Types
{
    public enum SNMPAgentVariableState
    {
    }
}
