using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using RalleZa;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.Interfaces;
using RalleZa.Service.Configuration.Management.SecurityCenter;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using Notification = RalleZa.Types.Notification;
using DateTimeWrapper = ELLEDEX.Framework.Common.DateTimeWrapper;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    #region Device ping responses

    /// <summary>
    /// Handles the reply of one device ping (see SyncPingResponses): the round trip (-1 without a
    /// reply) joins the device's samples, the times of the last result and the last reply, the
    /// state and the last result are kept. A device that stops replying raises PING_ERROR once;
    /// when it replies again, the block on that alert is lifted so that the next outage is told
    /// again.
    /// </summary>
    private void RecordPingResult(long roundtrip, PingResponse response, object state, string message)
    {
        try
        {
            if (response == null)
            {
                return;
            }

            string key = response.GetKey();
            DateTimeWrapper now = DateTimeWrapper.Now;
            List<long> samples = latencySamples.GetValueSafely(key);
            if (samples == null)
            {
                samples = new List<long>();
                latencySamples[key] = samples;
            }
            lock (samples)
            {
                // Only the last historyLength round trips are kept, as for the other histories.
                samples.Add(roundtrip);
                if (samples.Count > historyLength)
                {
                    samples.RemoveAt(0);
                }
            }

            deviceLastReply[key] = now;
            if (roundtrip >= 0)
            {
                deviceLastSeen[key] = now;
            }

            PingResponseResultType resultType = roundtrip >= 0 ? PingResponseResultType.Success : PingResponseResultType.Failure;
            object previousState = deviceState.GetValueSafely(key);
            deviceState[key] = resultType;
            pingResults[key] = new PingResponseResult
            {
                Address = response.Address,
                Name = response.GetFullName(),
                Type = resultType,
                RoundtripTime = roundtrip,
                LastResultText = roundtrip >= 0 ? roundtrip + " ms" : message,
                LastReply = now.Value,
                LastSeen = deviceLastSeen.GetValueSafely(key)?.Value
            };

            if (resultType == PingResponseResultType.Failure && !PingResponseResultType.Failure.Equals(previousState))
            {
                string identifier = NotificationType.PING_ERROR.NativeValue + ">" + key;
                Notification notification = new Notification(NotificationType.PING_ERROR, identifier, null);
                NotificationMessage notificationMessage = new NotificationMessage(NotificationTemplate.PING_ERROR,
                    response.GetFullName(), message, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(notificationMessage);
                notification.AddMessage(notificationMessage);
                errorNotificationIds[key] = identifier;
                recoveryNotificationIds.Remove(key);
                if (ShouldNotify(notification, false))
                {
                    deviceLastAlert[key] = now;
                }
            }
            else if (resultType == PingResponseResultType.Success && PingResponseResultType.Failure.Equals(previousState))
            {
                string identifier = errorNotificationIds.GetValueSafely(key);
                if (identifier != null)
                {
                    notificationFilter.UnblockNonRepeatingNotification(identifier);
                    errorNotificationIds.Remove(key);
                    recoveryNotificationIds[key] = identifier;
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends the last ping result of each device of the list; a device not pinged yet is sent as
    /// Unknown.
    /// </summary>
    private void RefreshPingResponses(Request request)
    {
        try
        {
            PingResponseResults results = new PingResponseResults { Results = new List<PingResponseResult>() };
            foreach (PingResponse device in RuntimeSettings.DevicesPingResponses)
            {
                PingResponseResult result = pingResults.GetValueSafely(device.GetKey()) ?? new PingResponseResult
                {
                    Address = device.Address,
                    Name = device.GetFullName(),
                    Type = PingResponseResultType.Unknown,
                    RoundtripTime = -1
                };
                results.Results.Add(result);
            }
            requestManager.SetPingResponses(results);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends the kept round trips of the device whose address the arguments hold.
    /// </summary>
    private void RefreshPingResponseHistory(Request request)
    {
        try
        {
            List<long> samples = latencySamples.GetValueSafely(new PingResponse { Address = request.Arguments }.GetKey());
            List<long> roundtripTimes = new List<long>();
            if (samples != null)
            {
                lock (samples)
                {
                    roundtripTimes.AddRange(samples);
                }
            }
            requestManager.SetPingResponseHistory(new PingResponseResultHistory { Address = request.Arguments, RoundtripTimes = roundtripTimes });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion

    #region SSL certificates and web URLs

    /// <summary>
    /// Sends the watched certificates with the end date their last check read and its state then:
    /// expired, expiring within the warning days, valid, or unknown when none could be read yet.
    /// </summary>
    private void RefreshSslCertificates(Request request)
    {
        try
        {
            SSLCertificates certificates = new SSLCertificates { Certificates = new List<SSLCertificate>() };
            foreach (SSLCertificate certificate in RuntimeSettings.SSLCertificates)
            {
                certificate.ExpirationDate = sslCertificatesChecker.GetExpiration(certificate);
                if (!certificate.ExpirationDate.HasValue)
                {
                    certificate.Status = SSLCertificateStatus.Unknown;
                }
                else
                {
                    int days = (int)(certificate.ExpirationDate.Value.Date - DateTime.Now.Date).TotalDays;
                    certificate.Status = days < 0 ? SSLCertificateStatus.Expired
                        : days <= RuntimeSettings.NotificationOnSSLCertificateExpirationDays ? SSLCertificateStatus.WillExpire
                        : SSLCertificateStatus.Valid;
                }
                certificates.Certificates.Add(certificate);
            }
            requestManager.SetSSLCertificates(certificates);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends the watched web addresses as their last check left them; one not checked yet is sent
    /// as Unknown.
    /// </summary>
    private void RefreshWebUrls(Request request)
    {
        try
        {
            WebUrls urls = new WebUrls { Urls = new List<WebUrl>() };
            foreach (WebUrl url in RuntimeSettings.Urls)
            {
                urls.Urls.Add(webUrlChecker.GetLastResult(url) ?? url);
            }
            requestManager.SetUrls(urls);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends the answer times of the web address the arguments hold.
    /// </summary>
    private void RefreshUrlResponseHistory(Request request)
    {
        try
        {
            requestManager.SetUrlResponseHistory(new WebUrlResponseHistory { Url = request.Arguments, ResponseTimes = webUrlChecker.GetResponseTimes(request.Arguments) });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion

    #region User chats

    /// <summary>
    /// Sends the users one can chat with: those whose tray helper is registered with the local
    /// server.
    /// </summary>
    private void RefreshUserChats(Request request)
    {
        try
        {
            UserChats chats = new UserChats { Chats = new List<UserChat>() };
            if (communicationServer != null)
            {
                foreach (var userAgent in communicationServer.GetRegisteredUserAgents())
                {
                    chats.Chats.Add(new UserChat { UserAgentIdentifier = userAgent.Identifier, Name = userAgent.Name, Status = userAgent.Status });
                }
            }
            requestManager.SetUserChats(chats);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends the messages of the chat with the tray helper the arguments name; the user's own
    /// messages are sent under the user's name.
    /// </summary>
    private void RefreshUserChat(Request request)
    {
        try
        {
            string userAgentIdentifier = request.Arguments;
            string userName = communicationServer?.GetRegisteredUserAgent(userAgentIdentifier)?.Name;
            UserChatDetails details = new UserChatDetails
            {
                UserAgentIdentifier = userAgentIdentifier,
                Messages = userChatManager.GetMessages(userAgentIdentifier)
                    .Select(message => new UserChatMessage { From = message.From ?? userName, Message = message.Message, DateTime = message.DateTime })
                    .ToList()
            };
            requestManager.SetUserChat(details);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Arguments: UserAgentId || Message. The message is shown in the user's chat under the
    /// support name (or the product name) and kept with the chat.
    /// </summary>
    private void ForwardChatMessage(Request request)
    {
        try
        {
            int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
            string userAgentIdentifier = request.Arguments.Substring(0, argsIndex);
            string message = request.Arguments.Substring(argsIndex + 14);
            string from = RuntimeSettings.DisplayDetails && !string.IsNullOrWhiteSpace(RuntimeSettings.SupportInfoName) ? RuntimeSettings.SupportInfoName : GlobalBrandConfig.Instance.ProductName;

            var userAgent = communicationServer?.GetRegisteredUserAgent(userAgentIdentifier);
            if (userAgent?.Callback == null)
            {
                LogMessage("Chat message for a user agent that is not registered: " + userAgentIdentifier);
                return;
            }
            userAgent.Callback.SendChatMessageToUserAgent(message, from);
            userChatManager.AddMessage(userAgentIdentifier, from, message);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Closes the chat of the tray helper the arguments name and drops its messages.
    /// </summary>
    private void EndChatSession(Request request)
    {
        try
        {
            string userAgentIdentifier = request.Arguments;
            communicationServer?.GetRegisteredUserAgent(userAgentIdentifier)?.Callback?.StopChat();
            userChatManager.EndChat(userAgentIdentifier);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion

    #region IIS

    private void ReportIisWebSites(Request request)
    {
        if (!InitializeIis())
        {
            return;
        }

        if (iisManager != null)
        {
            try
            {
                IISWebSites webSites = new IISWebSites { WebSites = new List<IISWebSite>() };
                foreach (IIISWebSite webSite in iisManager.WebSites)
                {
                    webSites.WebSites.Add(new IISWebSite { Name = webSite.Name, Status = (Status)webSite.State.Id });
                }
                requestManager.SetIISWebSites(webSites);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    private void ReportIisApplicationPools(Request request)
    {
        if (!InitializeIis())
        {
            return;
        }

        if (iisManager != null)
        {
            try
            {
                IISApplicationPools applicationPools = new IISApplicationPools { ApplicationPools = new List<IISApplicationPool>() };
                foreach (IIISApplicationPool appPool in iisManager.ApplicationPools)
                {
                    applicationPools.ApplicationPools.Add(new IISApplicationPool { Name = appPool.Name, Status = (Status)appPool.State.Id });
                }
                requestManager.SetIISApplicationPools(applicationPools);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// The site and pool commands work as StartAppPool does: only once InitializeIis has created
    /// the manager, with exceptions left to the caller.
    /// </summary>
    private void StartWebSiteCommand(Request request)
    {
        if (iisManager != null)
        {
            iisManager.StartWebSite(request.Arguments);
        }
    }

    private void StopWebSiteCommand(Request request)
    {
        if (iisManager != null)
        {
            iisManager.StopWebSite(request.Arguments);
        }
    }

    private void RestartWebSiteCommand(Request request)
    {
        if (iisManager != null)
        {
            iisManager.StopWebSite(request.Arguments);
            iisManager.StartWebSite(request.Arguments);
        }
    }

    /// <summary>
    /// The pool is also marked stopped in the last read of the pools, so that this stop is not
    /// told as an alert.
    /// </summary>
    private void StopApplicationPoolCommand(Request request)
    {
        if (iisManager != null)
        {
            iisManager.StopApplicationPool(request.Arguments);
            MarkAppPoolStopped(request.Arguments);
        }
    }

    /// <summary>
    /// While IIS is monitored, reads the sites and pools again and alerts for each one that was
    /// running at the last read and is stopped now (IIS_WEB_SITE_STOPPED, IIS_APP_POOL_STOPPED,
    /// each as its setting asks). The first read only keeps the states.
    /// </summary>
    private void NotifyStoppedIisComponents()
    {
        if (!RuntimeSettings.MonitorIIS || !InitializeIis() || iisManager == null)
        {
            return;
        }

        List<IIISWebSite> webSites = iisManager.WebSites;
        if (RuntimeSettings.SendNotificationOnIISWebSiteStop && webSitesSnapshot != null)
        {
            foreach (IIISWebSite webSite in webSites)
            {
                if (webSite.State.Id == IISObjectState.Stopped.Id && webSitesSnapshot.Exists(previous => previous.Name == webSite.Name && previous.State.Id != IISObjectState.Stopped.Id))
                {
                    NotifyIisComponentStopped(NotificationType.IIS_WEB_SITE_STOPPED, NotificationTemplate.IIS_WEB_SITE_STOPPED, webSite.Name);
                }
            }
        }
        webSitesSnapshot = webSites;

        List<IIISApplicationPool> applicationPools = iisManager.ApplicationPools;
        if (RuntimeSettings.SendNotificationOnIISAppPoolStop && appPools != null)
        {
            lock (appPools)
            {
                foreach (IIISApplicationPool appPool in applicationPools)
                {
                    if (appPool.State.Id == IISObjectState.Stopped.Id && appPools.Exists(previous => previous.Name == appPool.Name && previous.State.Id != IISObjectState.Stopped.Id))
                    {
                        NotifyIisComponentStopped(NotificationType.IIS_APP_POOL_STOPPED, NotificationTemplate.IIS_APP_POOL_STOPPED, appPool.Name);
                    }
                }
            }
        }
        appPools = applicationPools;
    }

    private void NotifyIisComponentStopped(NotificationType notificationType, NotificationTemplate template, string name)
    {
        Notification notification = new Notification(notificationType, notificationType.NativeValue + ">" + name, null);
        NotificationMessage notificationMessage = new NotificationMessage(template, name, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
        notification.AddTitle(notificationMessage);
        notification.AddMessage(notificationMessage);
        ShouldNotify(notification, false);
    }

    #endregion

    #region Security center

    /// <summary>
    /// The security center is watched while a profile asks for antivirus or firewall alerts, and
    /// stopped when none does.
    /// </summary>
    private void UpdateSecurityCenterMonitoring()
    {
        if (RuntimeSettings.GetPrioritySendNotificationOnAntivirusDisabled().Count > 0
            || RuntimeSettings.GetPrioritySendNotificationOnAntivirusOutOfDate().Count > 0
            || RuntimeSettings.GetPrioritySendNotificationOnFirewallDisabled().Count > 0)
        {
            GetSecurityCenterController();
        }
        else
        {
            StopSecurityCenterMonitoring();
        }
    }

    private void StopSecurityCenterMonitoring()
    {
        if (this.securityCenter != null)
        {
            this.securityCenter.OnAntivirusDisabled -= this.HandleAntivirusDisabled;
            this.securityCenter.OnAntivirusOutdated -= this.HandleAntivirusOutdated;
            this.securityCenter.OnFirewallDisabled -= this.HandleFirewallDisabled;
            this.securityCenter.Dispose();
            this.securityCenter = null;
            LogMessage("Security Center module stopped");
        }
    }

    private void HandleAntivirusDisabled(AntivirusProduct product)
    {
        // One notification is sent per configured priority entry.
        foreach (NotificationConfiguration notificationConfiguration in RuntimeSettings.GetPrioritySendNotificationOnAntivirusDisabled())
        {
            Notification notification = NotificationsHelpers.CreateNotification(NotificationType.SECURITY_ANTIVIRUS_DISABLED, notificationConfiguration);
            NotificationMessage notificationMessage = new NotificationMessage(NotificationTemplate.SECURITY_ANTIVIRUS_DISABLED, product.Name, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
            notification.AddTitle(notificationMessage);
            notification.AddMessage(notificationMessage);
            this.ShouldNotify(notification, false);
        }
    }

    private void HandleAntivirusOutdated(AntivirusProduct product)
    {
        foreach (NotificationConfiguration notificationConfiguration in RuntimeSettings.GetPrioritySendNotificationOnAntivirusOutOfDate())
        {
            Notification notification = NotificationsHelpers.CreateNotification(NotificationType.SECURITY_ANTIVIRUS_OUTDATED, notificationConfiguration);
            NotificationMessage notificationMessage = new NotificationMessage(NotificationTemplate.SECURITY_ANTIVIRUS_OUTDATED, product.Name, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
            notification.AddTitle(notificationMessage);
            notification.AddMessage(notificationMessage);
            this.ShouldNotify(notification, false);
        }
    }

    #endregion

    #region VMware jobs

    /// <summary>
    /// Deletes a VMware snapshot. Arguments: VMId || SnapshotId.
    /// </summary>
    private sealed class ListRequestJob
    {
        public Request Request;
        public MonitorService Service;

        internal void Execute7()
        {
            try
            {
                int argsIndex = this.Request.Arguments.IndexOf(StringResolver.GetString(-3878514));
                string vmId = this.Request.Arguments.Substring(0, argsIndex);
                string snapshotId = this.Request.Arguments.Substring(argsIndex + 14);
                if (this.Service.vmwareConnection != null)
                {
                    this.Service.vmwareConnection.DeleteVMwareVirtualMachineSnapshot(vmId, snapshotId);
                }
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }

    /// <summary>
    /// Runs a VMware host command. Arguments: HostId || Command (its number).
    /// </summary>
    private sealed class RequestTaskJob
    {
        public Request Request;
        public MonitorService Service;

        internal void Execute6()
        {
            try
            {
                int argsIndex = this.Request.Arguments.IndexOf(StringResolver.GetString(-3878514));
                string hostId = this.Request.Arguments.Substring(0, argsIndex);
                int command = int.Parse(this.Request.Arguments.Substring(argsIndex + 14));
                if (this.Service.vmwareConnection != null)
                {
                    this.Service.vmwareConnection.ExecuteHostCommand(hostId, (VMwareHostCommand)command);
                }
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }

    /// <summary>
    /// Runs a VMware virtual machine command. Arguments: VMId || Command (its number).
    /// </summary>
    private sealed class TaskRequestJob
    {
        public Request Request;
        public MonitorService Service;

        internal void Execute5()
        {
            try
            {
                int argsIndex = this.Request.Arguments.IndexOf(StringResolver.GetString(-3878514));
                string vmId = this.Request.Arguments.Substring(0, argsIndex);
                int command = int.Parse(this.Request.Arguments.Substring(argsIndex + 14));
                if (this.Service.vmwareConnection != null)
                {
                    this.Service.vmwareConnection.ExecuteVirtualMachineCommand(vmId, (VMwareVirtualMachineCommand)command);
                }
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }

    #endregion
}
