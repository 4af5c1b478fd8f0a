/*
 * Connector details cache that adds entries and gets or removes them by id.
 */
namespace RalleZa.Service.Operations.Integration.Virtualization
{
    using RalleZa.Service.Integration.Virtualization;
    using RalleZa.Types.Integrations.Virtualization;

    internal interface ConnectorCache
    {
        void Add(
            ConnectorDetails connector);

        /// <summary>
        /// Uses the same long id as ConnectorSource, so fetched details can be stored here.
        /// </summary>
        ConnectorDetails Get(
            long connectorId);

        void Remove(
            long connectorId);
    }
}
