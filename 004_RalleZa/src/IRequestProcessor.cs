using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;
using Task = System.Threading.Tasks.Task;

internal interface IRequestProcessor
{
    Task ProcessRequestAsync(Request request, CancellationToken cancellationToken);
}
