/*
 * Asynchronously checks an agent's status by id, with cancellation.
 */
namespace RalleZa.Service.Configuration.Integration.Obvenia.Edr
{
    using System.Threading;
    using System.Threading.Tasks;
    using RalleZa.Types.Integrations.Virtualization;

    internal interface IStatusChecker
    {
        /// <summary>
        /// The result is nullable, so callers must handle null as well as true and false.
        /// </summary>
        Task<bool?> CheckStatusAsync(
            string agentId,
            CancellationToken cancellationToken);
    }
}
