using RalleZa.Types;

namespace RalleZa.Service.Configuration.Interfaces
{
    /// <summary>
    /// What the agent knows of the server it reports to.
    /// </summary>
    public interface IServerConfigurationResolver
    {
        /// <summary>The features the server supports; null until the server has said.</summary>
        ServerSupportedFeatures GetSupportedFeatures();

        /// <summary>The server's address, or null when none is set.</summary>
        string GetServerUrl();
    }
}
