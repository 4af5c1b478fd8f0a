/*
 * Toggles a tier-support flag kept in the run state, with the run state and logger resolved lazily
 * on first use. IsSuspended returns the run state's active flag as is, and SetSuspended writes it.
 */
using RalleZa.Common.Logging;
using RalleZa.Service;
using RalleZa.Service.Addons.OffSite.Rules;
using System;

internal sealed class ConfigurationFlagController : ISuspendable {
    private readonly Lazy<IRunState> _runState;
    private readonly Lazy<ILogger> _logger;

    public ConfigurationFlagController(Lazy<IRunState> runState, Lazy<ILogger> logger) {
        _runState = runState ?? throw new ArgumentNullException(nameof(runState));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    private IRunState GetRunState() {
        return _runState.Value;
    }

    private ILogger GetLogger() {
        return _logger.Value;
    }

    public bool IsSuspended() {
        return GetRunState().IsActive();
    }

    public void SetSuspended(bool enabled) {
        bool previousValue = GetRunState().IsActive();

        GetRunState().SetActive(enabled);

        // Logs only on a real change, so repeated calls with the same value stay silent.
        if (previousValue != enabled) {
            GetLogger().LogInfo(enabled ? "Tier support enabled." : "Tier support disabled.");
        }
    }
}
