/*
 * Reports Obvenia install info, or an install status with details and a message.
 */
using RalleZa.Types.Integrations.Obvenia;

internal interface IInstallReporter
{
    void ReportStatus(ObveniaInstallInfo installInfo);

    void ReportInstallStatus(ObveniaAgentInstallStatus status, TextValueHolder details, string message);
}
