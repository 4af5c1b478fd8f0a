namespace RalleZa.Service.Integrations.Virtualization.HyperV.Synchronization.States
{
    /// <summary>
    /// A host of a Hyper-V topology, as the inventory's topology holders keep it; nothing reads
    /// its members.
    /// </summary>
    internal sealed class HyperVTopologyHost
    {
    }
}
