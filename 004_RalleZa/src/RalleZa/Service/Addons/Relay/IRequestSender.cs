/*
 * Sends a Request asynchronously and can be cancelled through the token.
 */
namespace RalleZa.Service.Addons.Relay
{
    using System.Threading;
    using System.Threading.Tasks;
    using Task = System.Threading.Tasks.Task;
    using RalleZa.Types;

    internal interface IRequestSender
    {
        Task SendRequestAsync(
            Request request,
            CancellationToken cancellationToken);
    }
}
