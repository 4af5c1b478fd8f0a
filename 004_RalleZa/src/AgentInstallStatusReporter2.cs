/*
 * Reports an agent install status to a status handler with retries, after logging it and updating
 * a runtime flag. Both public entry points build an AgentInstallTaskStatus, either from an
 * install-info object or from a status, a text holder and an error message, and pass it to one
 * private method. That method logs the status as JSON, sets
 * RuntimeSettings.ObveniaEndpointBackupAgentInstalled from the status, and then calls UpdateStatus
 * through Retry.Do with the policy's timeout, retry count and predicate. An exception from that
 * update block is logged and not rethrown.
 */
using System;
using System.ServiceModel;
using RalleZa.Common.Logging;
using RalleZa.CommonWrapper.Helpers;
using Newtonsoft.Json;

internal sealed class AgentInstallStatusReporter2 : IInstallReporter
    {
    private readonly IRetryPolicy _retryPolicy;
    private readonly IInstallTaskStatusHandler _statusService;
    private readonly ILogger _logger;

    /// <summary>
    /// Each dependency is required; a null one throws ArgumentNullException at construction rather
    /// than at first report.
    /// </summary>
    public AgentInstallStatusReporter2 ( IRetryPolicy retryPolicy, IInstallTaskStatusHandler statusService, ILogger logger ) {
        _retryPolicy = retryPolicy ?? throw new ArgumentNullException ( nameof ( retryPolicy ) );
        _statusService = statusService ?? throw new ArgumentNullException ( nameof ( statusService ) );
        _logger = logger ?? throw new ArgumentNullException ( nameof ( logger ) );
        }

    public void ReportStatus ( ObveniaInstallInfo installInfo ) {
        // The agent id goes into ErrorMessage and the agent token into ObveniaBackupAgentId.
        ReportAgentInstallTaskStatus ( new RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus () { Status = installInfo.GetInstallStatus (),
              ErrorMessage = installInfo.GetAgentId (),
              ObveniaBackupAgentId = installInfo.GetAgentToken (),
              ObveniaLastAgentVersion = installInfo.GetAgentVersion () } );
        }

    /// <summary>
    /// A null agentInformationData leaves the agent id and version null. Only the holder's second
    /// and third texts are read.
    /// </summary>
    public void ReportInstallStatus ( RalleZa.Types.Integrations.Obvenia.ObveniaAgentInstallStatus status, TextValueHolder agentInformationData, String errorMessage ) {
        ReportAgentInstallTaskStatus ( new RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus () {
              Status = status,
              ObveniaBackupAgentId = agentInformationData?.GetSecondText (),
              ObveniaLastAgentVersion = agentInformationData?.GetThirdText (),
              ErrorMessage = errorMessage
              } );
        }
    private void ReportAgentInstallTaskStatus ( RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status ) {
        // StringEnumConverter writes Status by name instead of by number. This runs outside the
        // try, so a serialization exception reaches the caller.
        _logger.LogDebug ( "Obvenia Telemetry - Reporting to MAXMonitorClient:\n" + JsonConvert.SerializeObject ( status, new JsonConverter[] { new Newtonsoft.Json.Converters.StringEnumConverter () } ) + "\"" );

        try {
            // The flag is true only for Incompatible, AlreadyInstalled and Installed, and false
            // for any other status. It is set before the remote update, so it follows the last
            // reported status even when the update fails.
            RalleZa.Service.Configuration.RuntimeSettings.ObveniaEndpointBackupAgentInstalled =
                status.Status == RalleZa.Types.Integrations.Obvenia.ObveniaAgentInstallStatus.Incompatible ||
                status.Status == RalleZa.Types.Integrations.Obvenia.ObveniaAgentInstallStatus.AlreadyInstalled ||
                status.Status == RalleZa.Types.Integrations.Obvenia.ObveniaAgentInstallStatus.Installed;
            // The failure callback logs the attempt number and the exception, and returns true
            // only when the exception is a ServerTooBusyException.
            Retry.Do ( () => _statusService.UpdateStatus ( status ), _retryPolicy.GetTimeout (), _retryPolicy.GetRetryCount (), _retryPolicy.ShouldRetry (), ( ex, retryCount ) => {
                _logger.LogDebug ( string.Format ( "ReportAgentInstallTaskStatus call failed with {1} exception on {0} attempt.", retryCount, ex ) );

                return ex is ServerTooBusyException;
                } );
            }
        catch (Exception ex) {
            // Reached when Retry.Do throws; the exception is logged at debug level only.
            _logger.LogDebug ( string.Format ( "ReportAgentInstallTaskStatus call failed with exception {0} after passing number of retry attempts.", ex ) );
            }
        }
    }
