using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;

internal interface IVmwareConnectionTester
{
    Task<TestConnectionResult> TestVmwareConnectionAsync(RalleZa.Types.Integrations.Virtualization.VMware.ConnectionSettings settings, CancellationToken cancellationToken);
}
