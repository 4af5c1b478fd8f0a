namespace RalleZa.Types
{
    public enum CheckKind
    {
        BelowCpuUsage,
        CpuUsage,
        LowMemory,
        NetworkPing
    }
}
