/*
 * Receives one install request synchronously, given a cancellation token.
 */
namespace RalleZa.Service.Addons.RansomwareProtection
{
    using RalleZa.Service.Addons.RansomwareProtection.Types;
    using System.Threading;

    internal interface IResultProvider
    {
        /// <summary>
        /// Takes a token even though it returns synchronously.
        /// </summary>
        ObveniaAgentInstallRequest ReceiveRequest(
            CancellationToken cancellationToken);
    }
}
