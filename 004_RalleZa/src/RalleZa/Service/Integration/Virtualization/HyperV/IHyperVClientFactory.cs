/*
 * Builds a ConnectorInfo from Hyper-V connection settings.
 */
namespace RalleZa.Service.Integration.Virtualization.HyperV
{
    using RalleZa.Types.Integrations.Virtualization.HyperV;

    internal interface IHyperVClientFactory
    {
        /// <summary>
        /// Returns ConnectorInfo, despite the method's name.
        /// </summary>
        ConnectorInfo CreateHyperVClient(
            ConnectionSettings settings);
    }
}
