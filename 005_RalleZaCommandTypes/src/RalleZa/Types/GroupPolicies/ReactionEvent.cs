namespace RalleZa.Types.GroupPolicies
{
    public enum ReactionEvent
    {
        NotStarted,
        Stopped,
    }
}
