namespace RalleZa.Types.Deployment
{
    public enum DeploymentStatus
    {
        Pending,
        InProgress,
        Succeeded,
        Failed,
        Cancelled,
    }
}
