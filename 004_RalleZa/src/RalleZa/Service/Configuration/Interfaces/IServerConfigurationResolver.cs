using RalleZa.Types;

namespace RalleZa.Service.Configuration.Interfaces
{
    /// <summary>
    /// What the agent knows of its server: the features the server supports and its address.
    /// </summary>
    public interface IServerConfigurationResolver
    {
        ServerSupportedFeatures GetSupportedFeatures();

        string GetServerUrl();
    }
}
