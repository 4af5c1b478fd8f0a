namespace RalleZa.Service.Configuration.Interfaces
{
    /// <summary>
    /// The agent's service configuration, which the agent resolves at start and hands its
    /// communication layer (CommunicationRequestManager, WebSocketRequestManager); neither asks it
    /// anything yet.
    /// </summary>
    public interface IServiceConfigurationService
    {
    }
}
