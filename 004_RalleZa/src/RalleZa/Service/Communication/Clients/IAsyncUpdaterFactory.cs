/*
 * Picks the IAsyncUpdater that matches a connector type.
 */
namespace RalleZa.Service.Communication.Clients
{
    using RalleZa.Service.Configuration.Integration.Obvenia;
    using RalleZa.Types.Integrations.Virtualization;

    internal interface IAsyncUpdaterFactory
    {
        /// <summary>
        /// Callers then call UpdateAsync on the updater this returns.
        /// </summary>
        IAsyncUpdater GetUpdater(
            ConnectorType connectorType);
    }
}
