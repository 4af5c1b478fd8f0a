/*
 * Resolves an agent install request to its install result.
 */
namespace RalleZa.Sync.Data
{
    internal interface IDeviceResolver
    {
        ObveniaAgentInstallResult Resolve(
            ObveniaAgentInstallRequest request);
    }
}
