/*
 * Raises one alert for each absence of a system service that group policy marks for notification
 * when it is not started and that is no longer installed. Each Restart call reloads the tracked
 * entries from the policy configurations and compares them with the installed services. It then
 * hands a notification for each newly missing service to the notification filter. An entry keeps
 * its missed-since stamp between calls, so a service that stays absent is reported once, and
 * clearing the stamp when the service reappears lets a later absence be reported again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using global::RalleZa.Common.Extensions;
using global::RalleZa.Common.Extensions.Legacy;
using global::RalleZa.Service.Configuration;
using global::RalleZa.Service.Configuration.Interfaces;
using global::RalleZa.Service.Configuration.Profiles;
using global::RalleZa.Types;
using global::RalleZa.Types.Extensions;
using global::RalleZa.Types.GroupPolicies;
using global::RalleZa.Types.Profiles;

public sealed class MissedServiceNotifier : IRestartable
{
    #region Private Fields

    private readonly INotificationFilter m_notificationFilter;

    private readonly ISystemServicesService m_systemServicesService;

    /// <summary>
    /// Tracked entries keyed by lowercased service name and profile id; they persist across Restart
    /// calls and carry the stamp that holds back repeat alerts.
    /// </summary>
    private readonly ConcurrentDictionary<string, MissedServiceState> m_missedServices;

    #endregion

    #region Public Constructors and Destructors

    public MissedServiceNotifier(
        INotificationFilter notificationFilter,
        ISystemServicesService systemServicesService)
    {
        m_notificationFilter = notificationFilter;
        m_systemServicesService = systemServicesService;
        m_missedServices = new ConcurrentDictionary<string, MissedServiceState>();
    }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Executes the watchers action.
    /// </summary>
    public void Restart()
    {
        // The timing after the try block still runs after a caught exception, but the
        // maintenance-mode return leaves the method before it.
        DateTime startTime = DateTime.Now;

        try
        {
            // In maintenance mode nothing is checked or stamped, so a service that vanished
            // meanwhile is picked up by the first call afterwards if it is still configured and
            // still absent.
            if (RuntimeSettings.GetMaintenanceMode() == true)
            {
                return;
            }

            List<MissedServiceState>
                args = GetServicesToNotify();

            args.ForEach(state =>
            {
                if (state == null)
                {
                    return;
                }

                long
                    missedSince = state.GetMissedSince();

                // A zero stamp marks a service counted as present, so such entries get no alert.
                if (missedSince == 0)
                {
                    return;
                }

                // Each newly missing service yields one notification, passed to the filter with
                // false as the second argument.
                m_notificationFilter.ShouldNotify(CreateNotification(state), false);

                return;
            });
        }
        catch (Exception exception)
        {
            WriteTrace("Error during watch action: " + exception);
        }

        TimeSpan elapsed = DateTime.Now - startTime;

        // Example: a run of 2.4 seconds logs "took 2400 milliseconds"; a run of 1.9 seconds logs
        // nothing.
        if (elapsed.TotalSeconds >= 2.0)
        {
            WriteTrace(
                "Execution attempt of the action took "
                + elapsed.TotalMilliseconds.ToString()
                + " milliseconds");
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Processes the missing services and returns a list of services to be notified.
    /// </summary>
    /// <returns>A list of services to be notified.</returns>
    private List<MissedServiceState> GetServicesToNotify()
    {
        try
        {
            // A null service list is treated as empty, which makes every tracked service count as
            // missing on this call.
            List<InstalledService> installedServices = m_systemServicesService.GetServices()?.Services ?? new List<InstalledService>();

            // A null configuration set becomes empty, and reloading with no configurations drops
            // every tracked entry.
            MonitoredMissedServicesConfiguration[] configurations = RuntimeSettings.GetPolicyMissedConfigurations() ?? new MonitoredMissedServicesConfiguration[0];

            // Runs before the comparison so the loop sees only services still configured, with
            // their current description, priority and profile.
            ReloadMissedServices(configurations);

            // Names are lowercased on both sides, so an installed "Spooler" matches a configured
            // "spooler".
            HashSet<string> installedNames = installedServices.Select(service => service.Name.ToLowerInvariant()).ToHashSet();

            List<MissedServiceState> toNotify = new List<MissedServiceState>();

            foreach (MissedServiceState state in m_missedServices.Values)
            {
                // Checks if the service exists. Otherwise it notifies.
                if (installedNames.Contains(state.GetInfo().GetServiceName().ToLowerInvariant()))
                {
                    // A present service has its stamp cleared, re-arming the alert for a later
                    // disappearance.
                    state.SetMissedSince(0L);

                    continue;
                }

                // Updates the alert time if it's necessary to include the service as an alert.
                if (state.GetMissedSince() == 0)
                {
                    // Only an unstamped entry is stamped and returned; an entry already stamped
                    // stays out of the list, so an absent service is returned once until it
                    // reappears.
                    long now = DateTime.UtcNow.ToUnixEpoch();

                    m_missedServices[state.GetKey()].SetMissedSince(now);

                    toNotify.Add(state);
                }
            }

            return toNotify;
        }
        catch (Exception exception)
        {
            WriteTrace("Error while process the missed services: " + exception);

            // On any failure an empty list is returned, so Restart raises no alerts this round.
            return new List<MissedServiceState>();
        }
    }

    private void ReloadMissedServices(MonitoredMissedServicesConfiguration[] configurations)
    {
        // Keeps only services whose not-started action is Notification, each paired with its
        // configuration's profile metadata and priority; entries sharing a key are reduced to one
        // before ToDictionary, which throws on a duplicate key.
        Dictionary<string, MissedServiceInfo>
            infos = configurations.SelectMany((configuration) => configuration.Services.Where(service => service.NotStartedAction == ServiceEventAction.Notification).Select(service =>
            {
                MissedServiceInfo info = new MissedServiceInfo();
                info.SetServiceName(service.Name);
                info.SetServiceDescription(service.Description);
                info.SetProfileMetadata(configuration.Metadata);
                info.SetNotificationPriority(configuration.NotificationPriority);
                return info;
            })).DistinctBy(GetServiceKey).ToDictionary(GetServiceKey);

        // Keys no longer produced by policy are removed, so their stamps are lost and a re-added
        // service starts unstamped.
        IEnumerable<string>
            keysToRemove = m_missedServices.Keys.Except(infos.Keys);

        foreach (string key in keysToRemove)
        {
            m_missedServices.TryRemove(key, out _);
        }

        foreach (KeyValuePair<string, MissedServiceInfo> pair in infos)
        {
            // An existing entry gets the new info but keeps its stamp, so a configuration change
            // does not re-alert a service already reported missing.
            if (m_missedServices.TryGetValue(pair.Key, out MissedServiceState existing))
            {
                existing.SetInfo(pair.Value);

                continue;
            }

            // A new entry starts with stamp zero, so a service already absent when first
            // configured is reported on this same call.
            MissedServiceState state = new MissedServiceState();
            state.SetKey(pair.Key);
            state.SetMissedSince(0L);
            state.SetInfo(pair.Value);

            m_missedServices.TryAdd(
                pair.Key,
                state);
        }
    }

    private static Notification CreateNotification(MissedServiceState state)
    {
        // The alert text embeds the stored stamp as a raw epoch number, not a formatted time.
        Notification
            notification = NotificationsHelpers.CreateNotification(
                NotificationType.SERVICE_MISSED,
                $"{NotificationType.SERVICE_MISSED} alert: Service {state.GetInfo().GetServiceName()} was not found on {state.GetMissedSince()}",
                state.GetInfo().GetNotificationPriority(),
                state.GetInfo().GetProfileMetadata());

        // Falls back to the service name when the description is null, empty or whitespace.
        string
            displayName = !string.IsNullOrWhiteSpace(state.GetInfo().GetServiceDescription()) ? state.GetInfo().GetServiceDescription() : state.GetInfo().GetServiceName();

        // The same templated message, filled with display name, computer name and group name,
        // serves as both title and body.
        NotificationMessage
            message = new NotificationMessage(
                NotificationTemplate.TITLE_307_DESC,
                new[]
                {
                    displayName,
                    RuntimeSettings.ComputerName,
                    RuntimeSettings.GroupName
                });

        notification.AddTitle(message);
        notification.AddMessage(message);

        notification.FillParameters(
            new ServiceMissedNotification(
                state.GetInfo().GetServiceName(),
                displayName));

        return notification;
    }

    private static void WriteTrace(string message)
    {
        TraceLog.Trace("Monitored Missed Services Handler", message, false);
    }

    private string GetServiceKey(MissedServiceInfo info)
    {
        // Example: service "Spooler" in profile 42 yields key "spooler_42"; the same service in
        // two profiles is tracked twice.
        return $"{info.GetServiceName().ToLowerInvariant()}_{info.GetProfileMetadata().ProfileId}";
    }

    #endregion

    #region Nested Types

    private sealed class MissedServiceInfo
    {
        private string m_serviceName;

        private string m_serviceDescription;

        private NotificationPriority m_notificationPriority;

        private ProfileMetadata m_profileMetadata = new ProfileMetadata();

        public MissedServiceInfo()
        {
        }

        public string GetServiceName()
        {
            return m_serviceName;
        }

        public void SetServiceName(string serviceName)
        {
            m_serviceName = serviceName;
        }

        public string GetServiceDescription()
        {
            return m_serviceDescription;
        }

        public void SetServiceDescription(string serviceDescription)
        {
            m_serviceDescription = serviceDescription;
        }

        public ProfileMetadata GetProfileMetadata()
        {
            return m_profileMetadata;
        }

        public void SetProfileMetadata(ProfileMetadata profileMetadata)
        {
            m_profileMetadata = profileMetadata;
        }

        public NotificationPriority GetNotificationPriority()
        {
            return m_notificationPriority;
        }

        public void SetNotificationPriority(NotificationPriority notificationPriority)
        {
            m_notificationPriority = notificationPriority;
        }
    }

    private sealed class MissedServiceState
    {
        private string m_key;

        /// <summary>
        /// Epoch value from ToUnixEpoch taken when the service was first found missing; zero means
        /// present or not yet stamped.
        /// </summary>
        private long m_missedSince;

        private MissedServiceInfo m_info;

        public MissedServiceState()
        {
        }

        public string GetKey()
        {
            return m_key;
        }

        public void SetKey(string key)
        {
            m_key = key;
        }

        public long GetMissedSince()
        {
            return m_missedSince;
        }

        public void SetMissedSince(long missedSince)
        {
            m_missedSince = missedSince;
        }

        public MissedServiceInfo GetInfo()
        {
            return m_info;
        }

        public void SetInfo(MissedServiceInfo info)
        {
            m_info = info;
        }
    }

    #endregion
}
