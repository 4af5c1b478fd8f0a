/*
 * Reports agent install progress and final results.
 */
namespace RalleZa.Service.Communication.Clients
{
    using RalleZa.Types.Integrations.Obvenia;

    internal interface IObveniaInstallReporter
    {
        void ReportResult(
            ObveniaAgentInstallResult result);

        /// <summary>
        /// Status reports carry the originating request and a free-text message.
        /// </summary>
        void ReportInstallStatus(
            ObveniaAgentInstallStatus status,
            ObveniaAgentInstallRequest request,
            string message);
    }
}
