/*
 * Tests a connection asynchronously and returns a TestConnectionResult.
 */
namespace RalleZa.Service.Integration.Virtualization
{
    using RalleZa.Types.Integrations.Virtualization;

    using System.Threading;
    using System.Threading.Tasks;

    internal interface ITestableConnection
    {
        /// <summary>
        /// Takes no settings, so the implementation holds its own target.
        /// </summary>
        Task<TestConnectionResult> TestConnectionAsync(
            CancellationToken cancellationToken);
    }
}
