/*
 * Asynchronously fetches one connector's details by its long id.
 */
namespace RalleZa.Service.Integration.Virtualization
{
    using RalleZa.Types.Integrations.Virtualization;

    using System.Threading;
    using System.Threading.Tasks;

    internal interface ConnectorSource
    {
        /// <summary>
        /// ConnectorCache uses the same long id, so fetched details can be cached under it.
        /// </summary>
        Task<ConnectorDetails> GetConnectorDetailsAsync(
                    long connectorId,
                    CancellationToken cancellationToken);
    }
}
