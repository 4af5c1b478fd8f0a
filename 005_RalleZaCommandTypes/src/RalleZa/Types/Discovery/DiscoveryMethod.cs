namespace RalleZa.Types.Discovery
{
    public enum DiscoveryMethod
    {
        ActiveDirectory,
        ICMP,
    }
}
