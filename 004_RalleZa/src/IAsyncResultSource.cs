/*
 * Asynchronously fetches a result of type T by its numeric id, with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

internal interface IAsyncResultSource<T>
{
    Task<T> FetchAsync(long id, CancellationToken cancellationToken);
}
