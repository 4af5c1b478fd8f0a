namespace RalleZa.Types
{
    public enum AgentOSType
    {
    }
}
