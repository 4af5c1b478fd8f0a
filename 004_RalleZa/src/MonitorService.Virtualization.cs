using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.VMware;
using RalleZa.Service.Configuration.Management.Azure;
using RalleZa.Service.Configuration.Management.Amazon;
using RalleZa.Types;

public sealed partial class MonitorService : ServiceBase, RalleZa.Types.IRuleChecker, INotificationFilter, IErrorReporter, RalleZa.CommandHandlers.Automation.ICommandService, IDisposable
{
    /// <param name="request"></param>
    private void SendStatistics(RalleZa.Types.Request request)
    {
        // This is a first check on the calling thread, so no new thread is created while a report
        // is still being sent. The flag is not locked, so two calls that arrive together can both
        // pass this check and the one inside the thread.
        if (commandRunning == true)
        {
            return;
        }

        try
        {
            Thread T = new Thread(new ParameterizedThreadStart((obj) =>
            {
                // The flag is checked again on the worker thread because another report may have
                // started between the first check and this thread starting. The check and the set
                // below are not atomic, so they narrow the overlap without ruling it out.
                if (commandRunning == true)
                {
                    return;
                }

                commandRunning = true;

                try
                {
                    string arguments = obj as string;

                    ReportStatistics stats = null;

                    // With no arguments a full report is built, and null is passed to the cache to
                    // mean all tasks.
                    if (string.IsNullOrWhiteSpace(arguments))
                    {
                        stats = ReportStatisticsCache.BuildReport(null);
                    }
                    else
                    {
                        // Blank, non-numeric and duplicate task ids are skipped, so "5|x|5" gives
                        // the single id 5. If nothing valid is left, stats stays null and only the
                        // second log message is written.
                        List<int> taskIds = new List<int>();
                        string[] parts = CommandSettings.DecodeArguments(arguments);
                        foreach (string part in parts)
                        {
                            int taskId;
                            if (string.IsNullOrWhiteSpace(part) == true)
                            {
                                continue;
                            }
                            if (int.TryParse(part, out taskId) == false)
                            {
                                continue;
                            }
                            if (taskIds.Contains(taskId) == true)
                            {
                                continue;
                            }

                            taskIds.Add(taskId);
                        }

                        if (taskIds.Count > 0)
                        {
                            stats = ReportStatisticsCache.BuildReport(taskIds);
                        }
                    }

                    if (stats != null)
                    {
                        string computerId = RuntimeSettings.ComputerIdentifier;
                        List<ReportStatistic> largeItems = new List<ReportStatistic>();

                        // Items over 1048576 bytes (1 MiB) are taken out of the main batch and
                        // each is sent in a batch of its own, so that one large item does not make
                        // the main upload too big. A retry report is sent as it is, without this
                        // split.
                        if ((stats.Retry == false) && (stats.Items != null) && (stats.Items.Count > 0))
                        {
                            var oldStats = stats;
                            stats = new ReportStatistics()
                            {
                                Items = new List<ReportStatistic>(),
                                Retry = false
                            };
                            foreach (var item in oldStats.Items)
                            {
                                // An item with null Data counts as small and stays in the main
                                // batch.
                                if ((item.Data == null) || (item.Data.Length <= 1048576))
                                {
                                    stats.Items.Add(item);
                                }
                                else
                                {
                                    largeItems.Add(item);
                                }
                            }
                        }

                        // The main batch is sent first and the large items after it. It is sent
                        // even when every item was large, and then it holds an empty list.
                        SendStatisticsBatch(stats, computerId);

                        foreach (var item in largeItems)
                        {
                            SendStatisticsBatch(new ReportStatistics()
                            {
                                Items = new List<ReportStatistic>() { item },
                                Retry = false
                            }, computerId);
                        }

                        LogMessage(StringResolver.GetString(-3893472));
                    }
                    else
                    {
                        LogMessage(StringResolver.GetString(-3893383));
                    }

                    return;
                }
                catch (Exception ex)
                {
                    // We want to caught the exception to avoid
                    // any chance of affecting the execution of
                    // the service.
                    LogException(ex);
                }
                finally
                {
                    // The flag is cleared in the finally block, so a failed report still lets the
                    // next request run.
                    commandRunning = false;
                }
            }));

            // The lowest priority keeps report building and upload from competing with the rest of
            // the service.
            T.Priority = ThreadPriority.Lowest;
            T.Start(request.Arguments);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    private void SendStatisticsBatch(ReportStatistics reportStatistics, string computerId)
    {
        // Each batch has its own try/catch, so one failed upload does not stop the large-item
        // batches after it.
        try
        {
            requestManager.SetComputerReportStatistics(reportStatistics);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <param name="request"></param>
    private void StartBackgroundTask(RalleZa.Types.Request request)
    {
        // The topology update runs on the thread pool, and this handler does not read the request.
        Task.Factory.StartNew(UpdateVMwareTopology);
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareDatacenter(RalleZa.Types.Request request)
    {
        try
        {
            // A default object is sent when no VMware connection exists, so the server still gets
            // a reply. The same holds in the handlers below.
            VMwareDatacenterDetails details = new VMwareDatacenterDetails();

            if (vmwareConnection != null)
            {
                details = vmwareConnection.GetDatacenterDetails(request.Arguments);
            }

            requestManager.SetVMwareDatacenterDetails(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareCluster(RalleZa.Types.Request request)
    {
        try
        {
            VMwareClusterDetails details = new VMwareClusterDetails();

            if (vmwareConnection != null)
            {
                details = vmwareConnection.GetClusterDetails(request.Arguments);
            }

            requestManager.SetVMwareClusterDetails(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareHost(RalleZa.Types.Request request)
    {
        try
        {
            VMwareHostDetails details = new VMwareHostDetails();

            if (vmwareConnection != null)
            {
                details = vmwareConnection.GetHostDetails(request.Arguments);
            }

            requestManager.SetVMwareHostDetails(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareVirtualMachine(RalleZa.Types.Request request)
    {
        try
        {
            VMwareVirtualMachineDetails details = new VMwareVirtualMachineDetails();

            if (vmwareConnection != null)
            {
                details = vmwareConnection.GetVirtualMachineDetails(request.Arguments);
            }

            requestManager.SetVMwareVirtualMachineDetails(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareVirtualMachineSnapshots(RalleZa.Types.Request request)
    {
        try
        {
            VMwareVirtualMachineSnapshots details = new VMwareVirtualMachineSnapshots();

            if (vmwareConnection != null)
            {
                details = vmwareConnection.GetVirtualMachineSnapshots(request.Arguments);
            }

            requestManager.SetVMwareVirtualMachineSnapshots(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareVirtualMachineSnapshot(RalleZa.Types.Request request)
    {
        try
        {
            VMwareVirtualMachineSnapshot details = new VMwareVirtualMachineSnapshot();

            if (vmwareConnection != null)
            {
                details = vmwareConnection.GetVirtualMachineSnapshotDetails(request.Arguments);
            }

            requestManager.SetVMwareVirtualMachineSnapshotDetails(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareEvents(RalleZa.Types.Request request)
    {
        try
        {
            VMwareEvents details = new VMwareEvents();

            if (vmwareConnection != null)
            {
                //Arguments: vCenterID | VMwareItemType | LastChecked
                string arguments = request.Arguments.Replace(StringResolver.GetString(-3878514), StringResolver.GetString(-3837607));

                // After the Replace, the arguments are expected as exactly three '|'-separated
                // fields. Any other count throws, and nothing is sent, because the catch skips
                // SetVMwareEvents.
                var parts = arguments.Split('|');

                if (parts.Length != 3)
                {
                    throw new ArgumentException(StringResolver.GetString(-3878590), StringResolver.GetString(-3893429));
                }

                string vCenterID = parts[0];
                // The enum name is matched without regard to case. An unknown name or a date that
                // cannot be parsed throws, and no reply is sent.
                VMwareItemType itemType = (VMwareItemType)Enum.Parse(typeof(VMwareItemType), parts[1], true);
                string lastChecked = parts[2];
                // DateTime.Parse uses the service's current culture, so the lastChecked text must
                // be in a format that culture accepts.
                DateTime date = DateTime.Parse(lastChecked);

                details = vmwareConnection.GetEvents(vCenterID, itemType, date);
            }

            requestManager.SetVMwareEvents(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareAlarms(RalleZa.Types.Request request)
    {
        try
        {
            VMwareAlarms details = new VMwareAlarms();

            if (vmwareConnection != null)
            {
                //Arguments: VMwareAlarmFilterType | vCenterID | VMwareItemType | ItemId
                string arguments = request.Arguments.Replace(StringResolver.GetString(-3878514), StringResolver.GetString(-3837607));

                var parts = arguments.Split('|');

                // Alarms need exactly four fields, in the order filter type, vCenter id, item
                // type, item id.
                if (parts.Length != 4)
                {
                    throw new ArgumentException(StringResolver.GetString(-3878590), StringResolver.GetString(-3893440));
                }

                VMwareAlarmFilterType alarmFilterType = (VMwareAlarmFilterType)Enum.Parse(typeof(VMwareAlarmFilterType), parts[0], true);
                string vCenterID = parts[1];
                VMwareItemType itemType = (VMwareItemType)Enum.Parse(typeof(VMwareItemType), parts[2], true);
                string itemId = parts[3];

                details = vmwareConnection.GetAlarms(vCenterID, itemType, alarmFilterType, itemId);
            }

            requestManager.SetVMwareAlarms(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void AcknowledgeVMwareAlarm(RalleZa.Types.Request request)
    {
        // The request is copied into a local so that the lambda captures it. Acknowledgement runs
        // on the thread pool and sends no reply.
        var req = request;

        Task.Factory.StartNew(() =>
        {
            try
            {
                if (vmwareConnection != null)
                {
                    // Empty arguments are rejected only when a connection exists. Without a
                    // connection, the request is ignored silently.
                    if (string.IsNullOrWhiteSpace(req.Arguments) == true)
                    {
                        throw new ArgumentException(StringResolver.GetString(-3878590), StringResolver.GetString(-3878500));
                    }

                    vmwareConnection.AcknowledgeAlarm(req.Arguments);
                }
            }
            catch (Exception ex)
            {
                // We want to caught the exception to avoid
                // any chance of affecting the execution of
                // the service.
                LogException(ex);
            }
        });
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void CreateVMwareSnapshot(RalleZa.Types.Request request)
    {
        var req = request;

        Task.Factory.StartNew(() =>
        {
            try
            {
                //Args: VMId || SnapshotName || SnapshotDescription

                int argsIndex = req.Arguments.IndexOf(StringResolver.GetString(-3878514));
                string vmId = req.Arguments.Substring(0, argsIndex);
                // The separator found by IndexOf is assumed to be 14 characters long, so the name
                // starts 14 characters past its index. If the separator is absent, IndexOf returns
                // -1 and Substring(0, -1) throws, which the catch below logs.
                string snapshotName = req.Arguments.Substring(argsIndex + 14);

                // The second separator is searched for in the remainder after the VM id, so the
                // remainder is split into name and description here. Without a second separator
                // Substring throws and no snapshot is created.
                argsIndex = snapshotName.IndexOf(StringResolver.GetString(-3878514));
                string snapshotDescription = snapshotName.Substring(argsIndex + 14);
                // The name is cut down only after the description is read from it, because both
                // Substring calls use the same unshortened remainder. Swapping these two lines
                // would read the description from the already shortened name.
                snapshotName = snapshotName.Substring(0, argsIndex);

                if (vmwareConnection != null)
                {
                    vmwareConnection.CreateVMwareVirtualMachineSnapshot(vmId, snapshotName, snapshotDescription);
                }
            }
            catch (Exception ex)
            {
                // We want to caught the exception to avoid
                // any chance of affecting the execution of
                // the service.
                LogException(ex);
            }
        });
    }

    /// <param name="request"></param>
    private void StartListRequestJob(RalleZa.Types.Request request)
    {
        ListRequestJob job = new ListRequestJob();
        job.Request = request;
        job.Service = this;
        // The job holds the service and the request and runs on the thread pool, so this returns
        // at once. The same pattern is used by the other Start...Job methods.
        Task.Factory.StartNew(job.Execute7);
    }

    /// <param name="request"></param>
    private void StartDispatchRequestJob(RalleZa.Types.Request request)
    {
        DispatchRequestJob job = new DispatchRequestJob();
        job.Request = request;
        job.Service = this;
        Task.Factory.StartNew(job.RevertSnapshot);
    }

    /// <summary>
    /// Proxy functions to get VMware Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendVMwareSearchResult(RalleZa.Types.Request request)
    {
        try
        {
            VMwareSearchResult details = new VMwareSearchResult();

            if (vmwareConnection != null)
            {
                details = vmwareConnection.Search(request.Arguments, request.MobileDeviceIdentifier);
            }

            requestManager.SetVMwareSearchResult(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <param name="request"></param>
    private void StartRequestTaskJob(RalleZa.Types.Request request)
    {
        RequestTaskJob job = new RequestTaskJob();
        job.Service = this;
        job.Request = request;
        Task.Factory.StartNew(job.Execute6);
    }

    /// <param name="request"></param>
    private void StartTaskRequestJob(RalleZa.Types.Request request)
    {
        TaskRequestJob job = new TaskRequestJob();
        job.Service = this;
        job.Request = request;
        Task.Factory.StartNew(job.Execute5);
    }

    /// <summary>
    /// Loads, updates or unloads the VMware module according to the runtime settings.
    /// </summary>
    private void ApplyVMwareSettings()
    {
        try
        {
            if (RuntimeSettings.MonitorVMware == true)
            {
                bool sendNotificationOnVMwareAlerts = RuntimeSettings.SendNotificationOnVMwareAlerts;
                bool sendNotificationOnVMwareWarnings = RuntimeSettings.SendNotificationOnVMwareWarnings;
                // The first pass with VMware enabled only installs the module. The connection is
                // created on a later call, once IsModuleInstalled reports true.
                ModuleDownloader downloader = GetModuleDownloader();

                //Ensure the VMware Module is Installed
                if (downloader.IsModuleInstalled(ServerModuleType.VMware, false, false) == false)
                {
                    // The Server Module isn't installed, install it
                    downloader.InstallModule(ServerModuleType.VMware);
                }
                else if (vmwareConnection == null && downloader.IsModuleInstalled(ServerModuleType.VMware, false, false) == true)
                {
                    //Load the Server Module
                    vmwareConnection = new ConnectionWithNotification(
                            RuntimeSettings.VMwareServerName, RuntimeSettings.VMwareServerUsername, RuntimeSettings.VMwareServerPassword);
                    vmwareConnection.InitializeService(false);

                    // Notification checks stay on when either alerts or warnings are wanted. The
                    // two flags then choose which kinds raise the event.
                    if (sendNotificationOnVMwareAlerts || sendNotificationOnVMwareWarnings)
                    {
                        vmwareConnection.NotificationsCheckEnabled = true;

                        // alarmHandlerAttached keeps the handler from being subscribed twice,
                        // which would send every notification twice. It must stay in step with the
                        // subscription on the current connection.
                        if (alarmHandlerAttached == false)
                        {
                            vmwareConnection.AlarmsTriggered += OnVMwareAlarmsTriggered;
                            alarmHandlerAttached = true;
                        }

                        vmwareConnection.NotifyWarnings = sendNotificationOnVMwareWarnings;
                        vmwareConnection.NotifyAlerts = sendNotificationOnVMwareAlerts;
                    }
                    else
                    {
                        vmwareConnection.NotificationsCheckEnabled = false;

                        if (alarmHandlerAttached == true)
                        {
                            vmwareConnection.AlarmsTriggered -= OnVMwareAlarmsTriggered;
                            alarmHandlerAttached = false;
                        }
                    }

                    vmwareConnection.EnableLiveView = RuntimeSettings.VMwareEnableLiveView;
                }
                else if (vmwareConnection != null)
                {
                    if (sendNotificationOnVMwareAlerts || sendNotificationOnVMwareWarnings)
                    {
                        vmwareConnection.NotificationsCheckEnabled = true;

                        if (alarmHandlerAttached == false)
                        {
                            vmwareConnection.AlarmsTriggered += OnVMwareAlarmsTriggered;
                            alarmHandlerAttached = true;
                        }

                        vmwareConnection.NotifyWarnings = sendNotificationOnVMwareWarnings;
                        vmwareConnection.NotifyAlerts = sendNotificationOnVMwareAlerts;
                    }
                    else
                    {
                        vmwareConnection.NotificationsCheckEnabled = false;

                        if (alarmHandlerAttached == true)
                        {
                            vmwareConnection.AlarmsTriggered -= OnVMwareAlarmsTriggered;
                            alarmHandlerAttached = false;
                        }
                    }

                    vmwareConnection.EnableLiveView = RuntimeSettings.VMwareEnableLiveView;

                    // The server Module is loaded
                    if (vmwareConnection.ConnectionSettingsHaveChanged(
                        RuntimeSettings.VMwareServerName, RuntimeSettings.VMwareServerUsername, RuntimeSettings.VMwareServerPassword) == true)
                    {
                        // The connection settings have changed;
                        // notify the connection that it needs to
                        // reload them.
                        vmwareConnection.ReloadConnectionSettings(
                                RuntimeSettings.VMwareServerName, RuntimeSettings.VMwareServerUsername, RuntimeSettings.VMwareServerPassword);
                    }
                }
            }
            else if (vmwareConnection != null)
            {
                // Turning VMware monitoring off disposes the connection. alarmHandlerAttached is
                // reset during disposal, so a connection created later gets the handler
                // attached.
                DisposeVMwareConnection();
            }
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    private void OnVMwareAlarmsTriggered(List<RalleZa.Service.Configuration.Management.VMware.Types.Alarm> alarms)
    {
        bool notifyOnCritical = RuntimeSettings.SendNotificationOnVMwareAlerts;
        bool notifyOnWarning = RuntimeSettings.SendNotificationOnVMwareWarnings;

        // The settings are read again when the event fires, because they may have changed since
        // the handler was attached.
        if (notifyOnCritical == false && notifyOnWarning == false)
        {
            return;
        }

        if (alarms == null || alarms.Count == 0)
        {
            return;
        }

        // If any alarm is a real alarm, the whole notification is typed as alarms. Otherwise it is
        // typed as warnings.
        var type = alarms.Any(a => a.IsAlarm) ? NotificationType.VMWARE_ALARMS_TRIGGERED : NotificationType.VMWARE_WARNINGS_TRIGGERED;
        var notification = new Notification(type);
        var title = new NotificationMessage(NotificationTemplate.VMwareAlertsTitle, alarms.Count, alarms.Count.ToString(), RuntimeSettings.ComputerName, RuntimeSettings.GroupName);

        notification.AddTitle(title);
        notification.AddMessage(title);

        int countExported = 0;
        // At most 5 alarm names are listed. Null entries are skipped but still count toward
        // alarms.Count, so with 8 alarms, one of them null, 5 are listed and "3 remaining" is
        // added.
        foreach (var alarm in alarms)
        {
            if (alarm != null)
            {
                notification.AddMessage(new NotificationMessage(NotificationTemplate.VMwareAlertsMessageAlarmName, alarm.Name));
                countExported++;
            }

            //Limit the number of alarms exported if too many are open.
            if (countExported >= 5)
            {
                break;
            }
        }

        // The remaining count is the total minus the names listed, so it includes any null entries
        // that were skipped.
        if (alarms.Count > countExported)
        {
            int remaining = alarms.Count - countExported;
            notification.AddMessage(new NotificationMessage(NotificationTemplate.VMwareAlertsMessageAlarmsRemaining, remaining.ToString()));

        }

        notification.AddMessage(new NotificationMessage(NotificationTemplate.VMwareAlertsMessageAlarmsFooter));

        ShouldNotify(notification, false);
    }

    private void DisposeVMwareConnection()
    {
        try
        {
            if (vmwareConnection != null)
            {
                LogMessage(StringResolver.GetString(-3893572));
                vmwareConnection.Dispose();
                LogMessage(StringResolver.GetString(-3893609));
            }
        }
        catch (Exception)
        {
            return;
        }
        finally
        {
            // The field is cleared in every case, so the next apply call builds a new connection.
            vmwareConnection = null;
            alarmHandlerAttached = false;
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendXenServerHosts(RalleZa.Types.Request request)
    {
        try
        {
            XenServerHosts hosts = new XenServerHosts();

            if (xenServerConnection != null)
            {
                hosts.Hosts = xenServerConnection.GetHosts();
            }

            requestManager.SetXenServerHosts(hosts);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendXenServerVMs(RalleZa.Types.Request request)
    {
        try
        {
            XenServerVMs vms = new XenServerVMs();

            if (xenServerConnection != null)
            {
                // Blank arguments become null, which is passed on as the host id for this request.
                string hostId = null;
                if (string.IsNullOrWhiteSpace(request.Arguments) == false)
                {
                    hostId = request.Arguments;
                }

                vms.HostId = hostId;
                vms.VirtualMachines = xenServerConnection.GetVirtualMachines(hostId);
            }

            requestManager.SetXenServerVMs(vms);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendXenServerHostDetails(RalleZa.Types.Request request)
    {
        try
        {
            // Details stay null when there is no connection, so the server gets a null reply here,
            // unlike the VMware handlers.
            XenServerHostDetails details = null;

            if (xenServerConnection != null)
            {
                details = xenServerConnection.GetHostDetails(request.Arguments);
            }

            requestManager.SetXenServerHostDetails(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendXenServerVMDetails(RalleZa.Types.Request request)
    {
        try
        {
            XenServerVMDetails details = null;

            if (xenServerConnection != null)
            {
                details = xenServerConnection.GetVirtualMachineDetails(request.Arguments);
            }

            requestManager.SetXenServerVMDetails(details);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="r"></param>
    private void ExecuteXenServerHostCommand(RalleZa.Types.Request r)
    {
        var request = r;
        Task.Factory.StartNew(() =>
        {
            try
            {
                //Args: HostId || Command
                if (xenServerConnection == null)
                {
                    return;
                }

                int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
                string hostId = request.Arguments.Substring(0, argsIndex);
                // Arguments are "HostId", separator, then the numeric command. int.Parse throws on
                // a non-numeric value, and the cast does not check that the number is a defined
                // command.
                string commandId = request.Arguments.Substring(argsIndex + 14);

                int command = int.Parse(commandId);
                xenServerConnection.ExecuteHostCommand(hostId, (XenServerHostCommand)command);
            }
            catch (Exception ex)
            {
                // We want to caught the exception to avoid
                // any chance of affecting the execution of
                // the service.
                LogException(ex);
            }
        });
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="r"></param>
    private void ExecuteXenServerVMCommand(RalleZa.Types.Request r)
    {
        string vmId;
        int vmCommandInt;

        try
        {
            //Args: VmId || Command
            if (xenServerConnection == null)
            {
                return;
            }

            int argsIndex = r.Arguments.IndexOf(StringResolver.GetString(-3878514));
            vmId = r.Arguments.Substring(0, argsIndex);
            string vmCommand = r.Arguments.Substring(argsIndex + 14);

            vmCommandInt = int.Parse(vmCommand);

            // Parsing happens on the calling thread, and only the command itself runs in the
            // background. An exception inside the task is not caught by this try/catch and is not
            // logged.
            Task.Factory.StartNew(() => { xenServerConnection.ExecuteVMCommand(vmId, (XenServerVMCommand)vmCommandInt); });
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void SendXenServerVMSnapshots(RalleZa.Types.Request request)
    {
        try
        {
            // Without a connection no reply is sent at all, unlike the VMware handlers, which send
            // an empty object.
            if (xenServerConnection == null)
            {
                return;
            }

            //Args: VmId

            var snapshots = new XenServerVMSnapshots();
            snapshots.VMId = request.Arguments;
            snapshots.Snapshots = xenServerConnection.GetVirtualMachineSnapshots(request.Arguments);

            requestManager.SetXenServerVMSnapshots(snapshots);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void CreateXenServerSnapshot(RalleZa.Types.Request request)
    {
        try
        {
            if (xenServerConnection == null)
            {
                return;
            }

            //Args: VmId || SnapshotName

            int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
            string vmId = request.Arguments.Substring(0, argsIndex);
            string snapshotName = request.Arguments.Substring(argsIndex + 14);

            xenServerConnection.CreateSnapshot(vmId, snapshotName);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get XenServer Servers status.
    /// </summary>
    /// <param name="request"></param>
    private void RevertXenServerSnapshot(RalleZa.Types.Request request)
    {
        try
        {
            if (xenServerConnection == null)
            {
                return;
            }

            xenServerConnection.RevertToSnapshot(request.Arguments);
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    /// <summary>
    /// Loads, updates or unloads the XenServer connection according to the runtime settings.
    /// </summary>
    private void ApplyXenServerSettings()
    {
        try
        {
            if (RuntimeSettings.MonitorXenServer == true)
            {
                if (xenServerConnection == null)
                {
                    xenServerConnection = RalleZa.Service.Configuration.Management.XenServer.Connection.GetConnection(
                        RuntimeSettings.XenServerName, RuntimeSettings.XenServerUsername,
                        RuntimeSettings.XenServerPassword, RuntimeSettings.XenServerPort);
                    xenServerConnection.InitializeService();
                }
                else
                {
                    // The server Module is loaded
                    if (xenServerConnection.ConnectionSettingsHaveChanged(RuntimeSettings.XenServerName,
                        RuntimeSettings.XenServerUsername, RuntimeSettings.XenServerPassword, RuntimeSettings.XenServerPort))
                    {
                        // The connection settings have changed;
                        // notify the connection that it needs to
                        // reload them.
                        xenServerConnection.ReloadConnectionSettings(
                                RuntimeSettings.XenServerName, RuntimeSettings.XenServerUsername,
                                RuntimeSettings.XenServerPassword, RuntimeSettings.XenServerPort);
                    }
                }
            }
            else if (xenServerConnection != null)
            {
                DisposeXenServerConnection();
            }
        }
        catch (Exception ex)
        {
            // We want to caught the exception to avoid
            // any chance of affecting the execution of
            // the service.
            LogException(ex);
        }
    }

    private void DisposeXenServerConnection()
    {
        try
        {
            if (xenServerConnection != null)
            {
                LogMessage(StringResolver.GetString(-3893516));
                xenServerConnection.Dispose();
                LogMessage(StringResolver.GetString(-3893556));
            }
        }
        catch (Exception)
        {
            return;
        }
        finally
        {
            xenServerConnection = null;
        }
    }

    /// <summary>
    /// Creates a management class (ManagemetObject) for Microsoft Azure management
    /// </summary>
    private AzureManager GetAzureManager()
    {
        // The manager is created on first use and reused afterwards. There is no lock, so two
        // threads calling at the same time could each create one.
        if (azureManager == null)
        {
            azureManager = new AzureManager();
        }

        return azureManager;
    }

    /// <summary>
    /// Proxy functions to get Microsoft Azure status.
    /// </summary>
    /// <param name="request"></param>
    private void SendAzureSubscriptions(RalleZa.Types.Request request)
    {
        try
        {
            requestManager.SetAzureSubscriptions(GetAzureManager().GetSubscriptions());
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get Microsoft Azure status.
    /// </summary>
    /// <param name="request"></param>
    private void SendAzureSubscriptionOverview(RalleZa.Types.Request request)
    {
        try
        {
            requestManager.SetAzureSubscriptionOverview(GetAzureManager().GetOverview(request.Arguments));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get Microsoft Azure status.
    /// </summary>
    /// <param name="request"></param>
    private void SendAzureSubscriptionDetails(RalleZa.Types.Request request)
    {
        try
        {
            requestManager.SetAzureSubscriptionDetails(GetAzureManager().GetSubscriptionDetails(request.Arguments));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get Microsoft Azure status.
    /// </summary>
    /// <param name="request"></param>
    private void SendAzureVirtualMachineInstances(RalleZa.Types.Request request)
    {
        try
        {
            requestManager.SetAzureVirtualMachinesInstances(GetAzureManager().GetVirtualMachineInstances(request.Arguments));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get Microsoft Azure status.
    /// </summary>
    /// <param name="request"></param>
    private void SendAzureVirtualMachineInstanceDetails(RalleZa.Types.Request request)
    {
        try
        {
            int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
            string subscription = request.Arguments.Substring(0, argsIndex);
            string name = request.Arguments.Substring(argsIndex + 14);

            requestManager.SetAzureVirtualMachineInstanceDetails(GetAzureManager().GetVirtualMachineInstanceDetails(subscription, name));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get Microsoft Azure status.
    /// </summary>
    /// <param name="r"></param>
    private void ExecuteAzureVirtualMachineCommand(RalleZa.Types.Request r)
    {
        var request = r;

        Task.Factory.StartNew(() =>
        {
            try
            {
                //Args: SubscriptionID || MachineName || Command

                int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
                string subscription = request.Arguments.Substring(0, argsIndex);
                string args = request.Arguments.Substring(argsIndex + 14);

                argsIndex = args.IndexOf(StringResolver.GetString(-3878514));
                string name = args.Substring(0, argsIndex);
                string command = args.Substring(argsIndex + 14);

                int commandInt = int.Parse(command);
                GetAzureManager().ExecuteVirtualMachineCommand(subscription, name, (AzureVirtualMachineInstanceCommand)commandInt);
            }
            catch (Exception ex)
            {
                // We want to caught the exception to avoid
                // any chance of affecting the execution of
                // the service.
                LogException(ex);
            }
        });
    }

    /// <summary>
    /// Creates a management class (ManagemetObject) for AWS Amazon management
    /// </summary>
    private AmazonManager GetAmazonManager()
    {
        if (amazonManager == null)
        {
            amazonManager = new AmazonManager();
            // The handler is attached only when the manager is created, so it is subscribed
            // exactly once.
            amazonManager.OnAlarmsTriggered += (AmazonAlarms alarms) =>
            {
                // The handler checks the current settings on every event, so turning Amazon
                // monitoring or its notifications off stops alerts without removing the handler.
                if (alarms != null && alarms.Alarms != null && alarms.Alarms.Count > 0 && RuntimeSettings.MonitorAmazon == true && RuntimeSettings.SendNotificationOnAmazonAlarmsTriggered == true)
                {
                    var notification = new Notification(NotificationType.AMAZON_ALARMS_TRIGGERED);
                    var title = new NotificationMessage(NotificationTemplate.AmazonAlertsTitle, alarms.Alarms.Count, alarms.Alarms.Count.ToString(), alarms.Region.Name);

                    notification.AddTitle(title);
                    notification.AddMessage(title);

                    int countExported = 0;
                    // Alarm items are not checked for null here. A null entry throws inside the
                    // event handler.
                    foreach (var alarm in alarms.Alarms)
                    {
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.VMwareAlertsMessageAlarmName, alarm.Identifier));
                        countExported++;

                        //Limit the number of alarms exported if too many are open.
                        if (countExported >= 5)
                        {
                            break;
                        }
                    }

                    if (alarms.Alarms.Count > countExported)
                    {
                        int remaining = alarms.Alarms.Count - countExported;
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.VMwareAlertsMessageAlarmsRemaining, remaining.ToString()));

                    }

                    notification.AddMessage(new NotificationMessage(NotificationTemplate.AmazonAlertsMessageAlarmsFooter));

                    ShouldNotify(notification, false);
                }
            };
        }

        return amazonManager;
    }

    /// <summary>
    /// Proxy functions to get AWS Amazon status.
    /// </summary>
    private void SendAmazonRegions(RalleZa.Types.Request request)
    {
        try
        {
            requestManager.SetAmazonRegions(GetAmazonManager().GetRegions());
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get AWS Amazon status.
    /// </summary>
    private void SendAmazonOverview(RalleZa.Types.Request request)
    {
        try
        {
            requestManager.SetAmazonOverview(GetAmazonManager().GetOverview(request.Arguments));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get AWS Amazon status.
    /// </summary>
    private void SendAmazonVirtualMachineInstances(RalleZa.Types.Request request)
    {
        try
        {
            requestManager.SetAmazonVirtualMachinesInstances(GetAmazonManager().GetVirtualMachineInstances(request.Arguments));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get AWS Amazon status.
    /// </summary>
    private void SendAmazonVirtualMachineInstanceDetails(RalleZa.Types.Request request)
    {
        try
        {
            int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
            string region = request.Arguments.Substring(0, argsIndex);
            string instanceId = request.Arguments.Substring(argsIndex + 14);

            requestManager.SetAmazonVirtualMachineInstanceDetails(GetAmazonManager().GetVirtualMachineInstanceDetails(region, instanceId));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get AWS Amazon status.
    /// </summary>
    private void ExecuteAmazonVirtualMachineCommand(RalleZa.Types.Request r)
    {
        var request = r;
        Task.Factory.StartNew(() =>
        {
            try
            {
                //Args: Region || InstanceId || Command

                int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
                string region = request.Arguments.Substring(0, argsIndex);
                string args = request.Arguments.Substring(argsIndex + 14);

                argsIndex = args.IndexOf(StringResolver.GetString(-3878514));
                string instanceId = args.Substring(0, argsIndex);
                string command = args.Substring(argsIndex + 14);

                int commandInt = int.Parse(command);
                GetAmazonManager().ExecuteVirtualMachineCommand(region, instanceId, (AmazonVirtualMachineInstanceCommand)commandInt);
            }
            catch (Exception ex)
            {
                // We want to caught the exception to avoid
                // any chance of affecting the execution of
                // the service.
                LogException(ex);
            }
        });
    }

    /// <summary>
    /// Proxy functions to get AWS Amazon status.
    /// </summary>
    private void SendAmazonAlarms(RalleZa.Types.Request request)
    {
        try
        {
            int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
            string region = request.Arguments.Substring(0, argsIndex);
            string onlyAlarms = request.Arguments.Substring(argsIndex + 14);

            // Only an exact, case-sensitive match of the flag text turns on the alarms-only
            // filter. Any other value means all alarms.
            requestManager.SetAmazonAlarms(GetAmazonManager().GetAlarms(region, onlyAlarms == StringResolver.GetString(-3816468)));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Proxy functions to get AWS Amazon status.
    /// </summary>
    private void SendAmazonAlarmDetails(RalleZa.Types.Request request)
    {
        try
        {
            int argsIndex = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
            string region = request.Arguments.Substring(0, argsIndex);
            string args = request.Arguments.Substring(argsIndex + 14);

            requestManager.SetAmazonAlarmDetails(GetAmazonManager().GetAlarmDetails(region, args));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ApplyAmazonSettings()
    {
        // There is no try/catch here, so an install or notification error goes to the caller.
        // Turning Amazon off leaves the manager in place, and the handler's settings check then
        // suppresses alerts.
        if (RuntimeSettings.MonitorAmazon == true)
        {
            ModuleDownloader downloader = GetModuleDownloader();

            //Ensure the Amazon Module is Installed
            if (downloader.IsModuleInstalled(ServerModuleType.Amazon, false, false) == false)
            {
                // The Server Module isn't installed, install it
                downloader.InstallModule(ServerModuleType.Amazon);
            }
            else if (RuntimeSettings.SendNotificationOnAmazonAlarmsTriggered == true)
            {
                GetAmazonManager().CheckForNotifications();
            }
            else
            {
                GetAmazonManager().ClearNotificationHistory();
            }
        }
    }
}
