/*
 * Async HTTP client: posts a typed body, or gets a typed result.
 */
namespace RalleZa.Service.Communication.Clients
{
    using System.Threading;
    using System.Threading.Tasks;

    internal interface IHttpApiClient
    {
        Task PostAsync<T>(string path, T body, CancellationToken cancellationToken);

        /// <summary>
        /// The query is an untyped object, and the caller picks the result type T.
        /// </summary>
        Task<T> GetAsync<T>(string path, object query, CancellationToken cancellationToken);
    }
}
