namespace RalleZa.Types.InternalRequests
{
    public enum InternalRequestOperationType
    {
        AgentCreation,
    }
}
