/*
 * Lists all connectors asynchronously, adding to ConnectorSource's single-id lookup.
 */
namespace RalleZa.Service.Integration.Virtualization
{
    using RalleZa.Types.Integrations.Virtualization;

    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    internal interface IConnectorLister : ConnectorSource
    {
        /// <summary>
        /// The result is an enumerable of ConnectorDetails, so it may be lazy.
        /// </summary>
        Task<IEnumerable<ConnectorDetails>> GetConnectorsAsync(
            CancellationToken cancellationToken);
    }
}
