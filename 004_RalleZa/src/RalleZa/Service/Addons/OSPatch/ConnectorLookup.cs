/*
 * Generic async lookup of a T by long id, cancellable through a token.
 */
namespace RalleZa.Service.Addons.OSPatch
{
    using System.Threading;
    using System.Threading.Tasks;

    internal interface ConnectorLookup<T>
    {
        Task<T> LookupAsync(long id, CancellationToken cancellationToken);
    }
}
