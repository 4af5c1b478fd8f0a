/*
 * Async record store that removes records by long id or flushes.
 */
namespace RalleZa.Service.Communication.Clients
{
    using System.Threading;
    using System.Threading.Tasks;
    using Task = System.Threading.Tasks.Task;

    using RalleZa.Types;

    internal interface IRecordStore
    {
        Task RemoveByIdAsync(
            long id,
            CancellationToken cancellationToken);

        Task FlushAsync(
            CancellationToken cancellationToken);
    }
}
