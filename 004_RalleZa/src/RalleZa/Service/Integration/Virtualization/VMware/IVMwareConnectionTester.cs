/*
 * Tests a VMware connection asynchronously with explicit settings.
 */
namespace RalleZa.Service.Integration.Virtualization.VMware
{
    using RalleZa.Types.Integrations.Virtualization;
    using RalleZa.Types.Integrations.Virtualization.VMware;
    using System.Threading;
    using System.Threading.Tasks;

    internal interface IVMwareConnectionTester
    {
        /// <summary>
        /// Unlike ITestableConnection, the caller passes settings each time and gets the same
        /// TestConnectionResult type.
        /// </summary>
        Task<TestConnectionResult> TestVMwareConnectionAsync(
            ConnectionSettings settings, 
            CancellationToken cancellationToken);
    }
}
