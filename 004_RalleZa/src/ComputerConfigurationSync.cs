/*
 * Decides when to send this computer's configuration to the monitoring service, and sends it in
 * the background. A pass returns early unless the service supports computer configurations. A
 * static timestamp then limits work to once per five minutes, unless the six-hour schedule in
 * RuntimeSettings is due or its data-updated flag is set. A pass builds a compressed model and
 * hash from the maintenance schedule and status settings plus the computer identifier. It sends
 * only if that hash differs from the last one sent, or if the schedule is due.
 */
using RalleZa.Service.Configuration;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Profiles;
using RalleZa.Types.Profiles.Settings;
using System;
using System.Threading.Tasks;

internal static class ComputerConfigurationSync
{
    private static DateTime? _lastRunTimeCheckHash;
    private static readonly TimeSpan TimeIntervalToCheckHAsh = TimeSpan.FromMinutes(5);
    private static readonly TimeSpan TimeIntervalToSendHash = TimeSpan.FromHours(6);

    private static bool IsHashCheckTime()
    {
        var val = RuntimeSettings.ComputerConfigurationNextScheduledUpdate;
        return val <= DateTime.UtcNow;
    }

    private static bool IsConfigurationDataUpdated()
    {
        return RuntimeSettings.ComputerConfigurationDataUpdated;
    }

    internal static void RunComputerConfigurationSync()
    {
        if (!(MonitorService.GetInstance().SupportedFeatures?.ComputerConfigurations ?? false))
        {
            return;
        }

        var isHashCheckTime = IsHashCheckTime();
        var isConfigurationDataUpdated = IsConfigurationDataUpdated();

        // Example: with the last pass at 10:00, a call at 10:03 with neither flag set returns
        // here, while a call at 10:06 goes on and rebuilds the model even with no flag set.
        if (_lastRunTimeCheckHash.HasValue &&
            _lastRunTimeCheckHash.Value + TimeIntervalToCheckHAsh > DateTime.UtcNow &&
            !isHashCheckTime &&
            !isConfigurationDataUpdated)
        {
            return;
        }

        _lastRunTimeCheckHash = DateTime.UtcNow;

        if (isHashCheckTime)
        {
            RuntimeSettings.ComputerConfigurationNextScheduledUpdate = DateTime.UtcNow + TimeIntervalToSendHash;
        }

        if (isConfigurationDataUpdated)
        {
            //clean up the flag
            RuntimeSettings.ComputerConfigurationDataUpdated = false;
        }

        var tuple = ComputerConfigurationsHelpers.GetCompressedConfigurations(
            new ProfileSettings[]
            {
                RuntimeSettings.GetMaintenanceScheduleSettings(),
                RuntimeSettings.GetStatusSettings()
            },
            RuntimeSettings.ComputerIdentifier
        );


        if (RuntimeSettings.ComputerConfigurationSerialNumber == tuple.Item2 && !isHashCheckTime)
        {
            return;
        }

        ThreadExecuteHelper(() => { SendConfigurationsHashes(tuple.Item1, tuple.Item2); });
    }

    private static void SendConfigurationsHashes(ComputerConfigurationModel model, string hash)
    {
        var connector = MonitorService.GetInstance().GetRequestManager2();
        try
        {
            connector.SendComputerConfigurations(model);
            // The hash is saved only after the send returns without throwing, so after a failure
            // the next pass sees a different hash and sends again.
            RuntimeSettings.ComputerConfigurationSerialNumber = hash;
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }
    }

    private static void ThreadExecuteHelper(Action action)
    {
        Task.Factory.StartNew(() =>
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MonitorService.LogException(ex);
            }
        });
    }

}
