namespace RalleZa.Types.Discovery
{
    public enum DiscoveryStatus
    {
        Deploying,
        None,
    }
}
