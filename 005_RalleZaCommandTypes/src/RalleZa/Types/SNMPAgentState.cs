namespace RalleZa.Types
{
    public enum SNMPAgentState
    {
    }
}
