/*
 * Sends install task status updates to an inner status handler by way of a retry action. The
 * action gets the status, the handler's UpdateStatus method and a fixed expiration mode.
 */
using System;
using RalleZa.Types.Integrations.Obvenia.EndpointBackup;

internal sealed class AgentInstallStatusReporter : IInstallTaskStatusHandler
{
  private readonly IRetryAction<AgentInstallTaskStatus> _backgroundJobStatusProvider;
  private readonly IInstallTaskStatusHandler _updaterService;
  private readonly ExpirationMode _expirationMode;

  public AgentInstallStatusReporter(IRetryAction<AgentInstallTaskStatus> backgroundJobStatusProvider, IInstallTaskStatusHandler updaterService, ExpirationMode expirationMode)
  {
    this._backgroundJobStatusProvider = backgroundJobStatusProvider;
    this._updaterService = updaterService != null ? updaterService : throw new ArgumentNullException(nameof (updaterService));
    this._expirationMode = expirationMode;
  }

  public void UpdateStatus(AgentInstallTaskStatus status)
  {
    // The inner handler is not called here. The retry action's Run decides how and when it is
    // invoked.
    this._backgroundJobStatusProvider.Run(status, new Action<AgentInstallTaskStatus>(this._updaterService.UpdateStatus), this._expirationMode);
  }
}
