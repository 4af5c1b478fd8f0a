/*
 * Asynchronously updates the item with a long id to a string value.
 */
namespace RalleZa.Service.Configuration.Integration.Obvenia
{
    using RalleZa.Types.Integrations.Virtualization;

    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Instances come from IAsyncUpdaterFactory, chosen by connector type.
    /// </summary>
    internal interface IAsyncUpdater
    {
        Task UpdateAsync(
            long id,
            string value,
            CancellationToken cancellationToken);
    }
}
