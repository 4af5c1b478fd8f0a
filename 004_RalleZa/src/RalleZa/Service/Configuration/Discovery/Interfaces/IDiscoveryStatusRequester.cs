namespace RalleZa.Service.Configuration.Discovery.Interfaces
{
    /// <summary>
    /// Something whose work the server follows through the probe status: while it is busy, the
    /// status publisher it is registered with keeps sending the status.
    /// </summary>
    public interface IDiscoveryStatusRequester
    {
        bool IsStatusUpdateRequired { get; }
    }
}
