/*
 * Asynchronously processes a job by id; the force flag is passed on.
 */
namespace RalleZa.Service.Configuration.Integration.Obvenia
{
    using System.Threading;
    using System.Threading.Tasks;

    internal interface IJobRunner
    {
        Task ProcessAsync(
            long id,
            bool force,
            CancellationToken cancellationToken);
    }
}
