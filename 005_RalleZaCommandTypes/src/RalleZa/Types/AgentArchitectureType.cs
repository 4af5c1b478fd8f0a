namespace RalleZa.Types
{
    public enum AgentArchitectureType
    {
    }
}
