/*
 * Tracks whether one remote network device is online, using an injected checker, and reports it as
 * NetworkDeviceInformation. UpdateState asks the checker for the device's status by identifier,
 * blocking until it answers, and stores any answer in a shared RemoteDeviceState. IsOnline and
 * GetInformation read that state, and GetInformation turns the metric's LastUpdate into an uptime.
 * An interlocked flag drops any UpdateState call that overlaps one already running. HandleRequest
 * only logs the request it receives.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Types;
using RalleZa.Types.NetworkMonitoring;

internal sealed class NetworkDeviceAgent : RemoteDeviceBase, ISupportCommandRequests
{
    private readonly NetworkDeviceConfigurationForAgent _deviceConfiguration;
    private readonly ILogger _logger;
    private readonly IOptionalFlagChecker _metricsRetriever;

    private readonly RemoteDeviceState _remoteDeviceState = new RemoteDeviceState();
    /// <summary>
    /// 0 when idle and 1 while an UpdateState call runs; it is volatile so the plain reset in the
    /// finally block is seen by other threads.
    /// </summary>
    private volatile int _updateIsRunning;

    [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
    public NetworkDeviceAgent(NetworkDeviceConfigurationForAgent deviceConfiguration,
        IOptionalFlagChecker metricsRetriever, ILogger logger)
    {
        _deviceConfiguration = deviceConfiguration;
        _logger = logger;
        _metricsRetriever = metricsRetriever;
    }

    /// <summary>
    /// Stays null until the checker first returns a non-null status.
    /// </summary>
    public override bool? IsOnline => _remoteDeviceState.IsOnline?.Value;

    public string GetIdentifier()
    {
        return _deviceConfiguration.Identifier;
    }

    public override NetworkDeviceInformation GetInformation()
    {
        // Uptime is 0 before any status is recorded; otherwise it is the seconds since the
        // metric's LastUpdate, so a LastUpdate 90.7 s ago gives 90.7 and the cast passes 90 to
        // GetUpTimeString.
        double uptime = _remoteDeviceState.IsOnline == null
            ? 0
            : (DateTime.UtcNow - _remoteDeviceState.IsOnline.LastUpdate).TotalSeconds;

        return new NetworkDeviceInformation
        {
            Identifier = GetIdentifier(),
            Features = new NetworkDeviceSupportedFeatures
            {
                CustomFields = false,
                ExternalIP = false,
                InternalIP = false,
                MaintenanceMode = false,
                PingRoundtripTime = false,
                Ports = false,
                Notes = false,
                OverQuota = false,
                SNMP = false,
                SSHTerminal = false,
                SnmpAlerts = false,
                Tags = false
            }.ToString(),
            InternalIPAddress = "127.0.0.1",
            UptimeSeconds = uptime,
            Uptime = ComputerInformation.GetUpTimeString((int)uptime)
        };
    }

    public override void UpdateState(CancellationToken token)
    {
        // Exchange stores 1 and returns the old value, so a result of 1 means another call holds
        // the flag and this one returns at once instead of waiting.
        if (Interlocked.Exchange(ref _updateIsRunning, 1) == 1)
        {
            return;
        }

        try
        {
            // Blocks this thread until the asynchronous check completes; a cancelled token
            // surfaces as OperationCanceledException, which is caught below.
            bool? isOnline = _metricsRetriever.GetIsOnline(GetIdentifier(), token).GetAwaiter().GetResult();

            // A null answer leaves the previously stored status untouched.
            if (isOnline.HasValue)
            {
                // The metric object is created on the first value and reused for every value after
                // it.
                var localIsOnline = _remoteDeviceState.IsOnline ?? (_remoteDeviceState.IsOnline = new NetworkDeviceMetric<bool>());
                localIsOnline.Value = isOnline.Value;
            }
        }
        catch (OperationCanceledException)
        {
            //We don't want to log operation canceled exceptiosn
        }
        catch (Exception ex)
        {
            _logger.LogDebug("RemoteDevice.UpdateState error:" + ex);
        }
        finally
        {
            // Cleared in finally so a failed check still reopens the gate; the early return above
            // is outside the try, so it never clears the flag held by the running call.
            _updateIsRunning = 0;
        }
    }

    public void HandleRequest(RalleZa.Types.Request request)
    {
        try
        {
            // Any exception from logging is swallowed, so HandleRequest never throws.
            _logger.LogInfo(request.ToString());
        }
        catch (Exception)
        {
        }
    }
}
