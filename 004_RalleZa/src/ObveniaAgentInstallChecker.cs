/*
 * Decides an agent install outcome from the request's agent log name and whether a file exists at
 * its agent log path, and returns a result object holding the status and details copied from the
 * request.
 */
using RalleZa.Types.Integrations.Obvenia;

internal sealed class ObveniaAgentInstallChecker : IDeviceResolver
{
    public ObveniaAgentInstallResult Resolve(ObveniaAgentInstallRequest account)
    {
        // A null or empty log name skips the file check entirely and yields
        // InstallationNotRequired, with no error, log name or event log id set.
        if (!string.IsNullOrEmpty(account.GetAgentLogName()))
        {
            string currentEvtLogPath = account.GetAgentLogPath();
            // A missing file yields InstallationFailed with the error text, and an existing file
            // yields AlreadyExists with an empty error message; both copy the log name and event
            // log id from the request.
            if (!System.IO.File.Exists(currentEvtLogPath))
            {
                string error = currentEvtLogPath + " is installed. You have to uninstall CentraStage Monitoring Controller first.";
                ObveniaAgentInstallResult mmResult = new ObveniaAgentInstallResult();
                mmResult.SetInstallStatus(ObveniaAgentInstallStatus.InstallationFailed);
                mmResult.SetErrorMessage(error);
                mmResult.SetAgentLogName(account.GetAgentLogName());
                mmResult.SetEventLogId(account.GetEventLogId());

                return mmResult;
            }

            ObveniaAgentInstallResult mmResultAlreadyExists = new ObveniaAgentInstallResult();
            mmResultAlreadyExists.SetInstallStatus(ObveniaAgentInstallStatus.AlreadyExists);
            mmResultAlreadyExists.SetErrorMessage(string.Empty);
            mmResultAlreadyExists.SetAgentLogName(account.GetAgentLogName());
            mmResultAlreadyExists.SetEventLogId(account.GetEventLogId());

            return mmResultAlreadyExists;
        }

        ObveniaAgentInstallResult mmResultInstallationSuccess = new ObveniaAgentInstallResult();
        mmResultInstallationSuccess.SetInstallStatus(ObveniaAgentInstallStatus.InstallationNotRequired);
        return mmResultInstallationSuccess;
    }
}
