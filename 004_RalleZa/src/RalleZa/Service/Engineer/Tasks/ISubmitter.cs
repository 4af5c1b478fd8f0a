/*
 * Asynchronously submits one ou item, with cancellation through the token.
 */
namespace RalleZa.Service.Engineer.Tasks
{
    using System.Threading;
    using System.Threading.Tasks;

    internal interface ISubmitter
    {
        Task SubmitAsync(
            ou item,
            CancellationToken cancellationToken);
    }
}
