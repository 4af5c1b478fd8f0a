/*
 * Tests a Xen connection asynchronously with explicit settings.
 */
namespace RalleZa.Service.Integration.Virtualization.Xen
{
    using RalleZa.Types.Integrations.Virtualization;
    using RalleZa.Types.Integrations.Virtualization.Xen;

    using System.Threading;
    using System.Threading.Tasks;

    internal interface IXenConnectionTester
    {
        /// <summary>
        /// Returns the same TestConnectionResult as the VMware tester, so results can be handled
        /// alike.
        /// </summary>
        Task<TestConnectionResult> TestXenConnectionAsync(
            ConnectionSettings settings,
            CancellationToken cancellationToken);
    }
}
