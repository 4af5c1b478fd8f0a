using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal interface IMessageTransport
{
    Task SendAsync2<T>(string address, T message, CancellationToken cancellationToken);

    Task<T> ReceiveAsync<T>(string address, object request, CancellationToken cancellationToken);
}
