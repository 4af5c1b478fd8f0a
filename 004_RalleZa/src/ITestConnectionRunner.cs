/*
 * Runs a cancellable asynchronous connection test and returns a TestConnectionResult.
 */
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal interface ITestConnectionRunner
{
    Task<TestConnectionResult> TestConnectionAsync(CancellationToken cancellationToken);
}
