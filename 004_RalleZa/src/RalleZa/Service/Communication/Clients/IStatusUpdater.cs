/*
 * Updates a status asynchronously, with cancellation through the token.
 */
namespace RalleZa.Service.Communication.Clients
{
    using System.Threading;
    using System.Threading.Tasks;

    using RalleZa.Service.Communication;

    internal interface IStatusUpdater
    {
        Task UpdateStatusAsync(CancellationToken cancellationToken);
    }
}
