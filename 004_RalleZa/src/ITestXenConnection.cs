using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal interface ITestXenConnection
{
    Task<TestConnectionResult> TestConnectionAsync(RalleZa.Types.Integrations.Virtualization.Xen.ConnectionSettings settings, CancellationToken cancellationToken);
}
