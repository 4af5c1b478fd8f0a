namespace RalleZa.Types.GroupPolicies
{
    public enum ServiceEventAction
    {
        AlwaysRetry,
        CheckDependencies,
        HandleStop,
        Ignore,
        Notification,
        RESTART_SERVICE,
        Warning,
    }
}
