/*
 * Handles service requests by passing them to helper objects that are created on first use: a
 * module downloader, a StorageCraftManager, a WSUSManager and an automation task runner, each kept
 * in a field of the service. Most request handlers follow the same path: fetch the manager, log
 * and return when it is null, call the manager with the request arguments, and hand the result to
 * the matching requestManager setter. Slow operations run on Task.Factory.StartNew, so the handler
 * returns before they finish. The managers exist only while their RuntimeSettings monitoring flag
 * is on, and they re-read their notification settings each time they are fetched. Their events
 * build Notification objects that go through ShouldNotify. The Update*Monitoring methods install
 * the matching server module, create the manager, or dispose it once monitoring is switched off.
 */
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Service;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.ERA;
using RalleZa.Service.Configuration.Management.StorageCraft;
using RalleZa.Service.Configuration.Management.WSUS;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using RalleZa.Types.SystemFields;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// The agent's service class.
/// </summary>
public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService
{
    /// <summary>
    /// Gets the ModuleDownloader. This method will create a ModuleDownloader if this is the first time the method is called.
    /// </summary>
    internal ModuleDownloader GetModuleDownloader()
    {
        // The outer check avoids taking the lock once the downloader exists. The inner check stops
        // a second thread that was waiting on the lock from building another downloader and
        // attaching a second set of event handlers.
        if (moduleDownloader == null)
        {
            lock (this)
            {
                if (moduleDownloader == null)
                {
                    // The configuration passes the downloader delegates rather than values, so
                    // each time it runs it reads the current RuntimeSettings and the current
                    // request manager.
                    ModuleDownloaderConfiguration configuration = new ModuleDownloaderConfiguration();
                    configuration.ProxySettings = RuntimeSettings.ProxySettings;
                    configuration.UseDefaultProxy = RuntimeSettings.UseDefaultSystemProxySettings;
                    // The installed-module list lives in RuntimeSettings: the getter reads it
                    // there, and the setter writes the downloader's updated list back there.
                    configuration.GetInstalledServerModules = () => RuntimeSettings.InstalledServerModules;
                    configuration.SetInstalledServerModules = modules => { RuntimeSettings.InstalledServerModules = modules; };
                    // The downloader is configured to cache the installed module list for 14
                    // seconds and to refresh server module information every 12 hours.
                    configuration.InstalledServerModulesCache = TimeSpan.FromSeconds(14);
                    configuration.ServerModuleConfigurations = LegacyModuleChecks.GetServerModuleConfigurations();
                    configuration.ServerModuleUpdateRate = TimeSpan.FromHours(12);
                    // GetRequestManager2 is called each time the downloader asks for module info,
                    // not when this configuration is built.
                    configuration.GetServerModulesInfoFunc = () => GetRequestManager2().GetServerModulesInfo();
                    // The null check guards the case where LegacyModuleChecks returns no
                    // configurations; the downloader is then created without the post-install
                    // hook.
                    if (configuration.ServerModuleConfigurations != null)
                    {
                        // Only the first configuration whose Type equals DeploymentService gets
                        // the hook. Calling Equals on the constant means a configuration with a
                        // null Type is not dereferenced.
                        ServerModuleConfiguration deploymentConfiguration = configuration.ServerModuleConfigurations.FirstOrDefault(c => ServerModuleType.DeploymentService.Equals(c.Type));
                        if (deploymentConfiguration != null)
                        {
                            // After the deployment service module installs, its workers are
                            // started if deploymentManager already exists. Any exception is logged
                            // here instead of leaving the action.
                            deploymentConfiguration.PostInstallAction = type =>
                            {
                                try
                                {
                                    if (deploymentManager != null)
                                    {
                                        deploymentManager.StartWorkers();
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // The exception text is appended to the resolved prefix; the
                                    // conditional yields null instead of calling ToString on a
                                    // null exception.
                                    LogMessage(StringResolver.GetString(-3901917) + (exception == null ? null : exception.ToString()));
                                }
                            };
                        }
                    }
                    moduleDownloader = new ModuleDownloader(configuration);
                    // Progress messages from the downloader go to the service log with a resolved
                    // prefix.
                    moduleDownloader.OnProgress += message =>
                    {
                        LogMessage(StringResolver.GetString(-3893673) + message);
                    };
                    // A successful install is logged with the module type's name, then follows the
                    // same end-of-install path as a failure.
                    moduleDownloader.OnInstallComplete += type =>
                    {
                        if (type == null) { return; }
                        LogMessage(String.Format(StringResolver.GetString(-3905553), type.Name));
                        HandleModuleInstalled(type);
                    };
                    // Failures go to OnModuleInstallFailed, which ends in HandleModuleInstalled,
                    // so state tied to a module install is reset whether the install worked or
                    // not.
                    moduleDownloader.OnInstallFail += OnModuleInstallFailed;
                }
            }
        }
        else
        {
            // Proxy settings are copied again on every later call, so a proxy change in
            // RuntimeSettings reaches the existing downloader without rebuilding it.
            moduleDownloader.Configuration.ProxySettings = RuntimeSettings.ProxySettings;
            moduleDownloader.Configuration.UseDefaultProxy = RuntimeSettings.UseDefaultSystemProxySettings;
        }
        return moduleDownloader;
    }

    /// <summary>
    /// Handles a failed server module installation.
    /// </summary>
    private void OnModuleInstallFailed(ServerModuleType type, Exception exception)
    {
        // Only the module type is used here. A failed install resets the same state as a completed
        // one.
        if (type == null) { return; }
        HandleModuleInstalled(type);
    }

    /// <summary>
    /// Handles the end of a server module installation.
    /// </summary>
    private void HandleModuleInstalled(ServerModuleType type)
    {
        if (type == null) { return; }
        // Of the module types, only RemoteControlAgent has end-of-install handling here:
        // remoteControlRunning is cleared when its install finishes or fails.
        if (type == ServerModuleType.RemoteControlAgent)
        {
            remoteControlRunning = false;
        }
    }

    /// <summary>
    /// Checks if the server module is installed.
    /// </summary>
    private bool IsServerModuleInstalled(ServerModuleType type)
    {
        // A null type is reported as not installed, without calling the downloader.
        if (type == null) { return false; }
        try
        {
            // Errors are answered with true, so callers treat the module as present and do not
            // start an install. A missing versions list returns true without logging; any other
            // exception is logged first.
            return GetModuleDownloader().IsModuleInstalled(type, true, false);
        }
        catch (ServerModuleVersionsNotAvailableException)
        {
            return true;
        }
        catch (Exception e)
        {
            LogException(e);
            return true; // Avoid further unnecessary checks.
        }
    }

    /// <summary>
    /// Checks if there is a Console user session.
    /// </summary>
    private bool HasConsoleUser()
    {
        if (communicationServer == null) { return false; }
        try
        {
            // The session check runs on a delegate so the caller waits at most 3 seconds. The
            // lambda turns its own exceptions into false.
            Func<bool> func = () => { try { return communicationServer.HasConsoleUserSession(); } catch { return false; } };
            IAsyncResult asyncResult = func.BeginInvoke(null, null);
            // On timeout the call keeps running in the background. Its result is never collected,
            // and false is returned at once.
            if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3)))
            {
                LogMessage("Timeout occurred when checking if there is a Console user session. We will assume '.HasConsoleUserSession()' returns false.");
                return false;
            }
            // EndInvoke returns the lambda's result. Because the lambda catches everything, false
            // is what a failed check produces. The outer catch covers failures of BeginInvoke or
            // of the wait itself.
            return func.EndInvoke(asyncResult);
        }
        catch
        {
            return false;
        }
    }

    #region StorageCraft

    /// <summary>
    /// Processes GetStorageCraftOverview request.
    /// </summary>
    private void SendStorageCraftOverview(Request request)
    {
        // GetStorageCraftManager returns null while StorageCraft monitoring is off. In that case
        // nothing is sent and only a log line is written. The other StorageCraft handlers below
        // use the same guard.
        try
        {
            StorageCraftManager manager = GetStorageCraftManager();
            if (manager == null)
            {
                LogMessage("GetStorageCraftOverview: Unable to get StorageCraft manager.");
                return;
            }
            requestManager.SetStorageCraftOverview(manager.GetOverview());
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetStorageCraftBackupJobs request.
    /// </summary>
    private void SendStorageCraftBackupJobs(Request request)
    {
        try
        {
            StorageCraftManager manager = GetStorageCraftManager();
            if (manager == null)
            {
                LogMessage("GetStorageCraftBackupJobs: Unable to get StorageCraft manager.");
                return;
            }
            // The filter comes in as a decimal integer in Arguments. A null, empty or non-numeric
            // value keeps Undefined, so the manager receives the zero filter.
            string strFilter = request.Arguments;
            int intFilter;
            StorageCraftBackupJobFilter filter = StorageCraftBackupJobFilter.Undefined; // 0 is undefined.
            if (int.TryParse(strFilter, out intFilter))
            {
                try
                {
                    // Casting an int to an enum accepts any integer, so for example "2" becomes
                    // the filter whose value is 2, whether or not a member is named for it.
                    filter = (StorageCraftBackupJobFilter)intFilter;
                }
                catch
                {
                    LogMessage(String.Format("GetStorageCraftBackupJobs: Unable to tranlsate the supplied filter to StorageCraftBackupJobFilter. The supplied filter was '{0}'", strFilter));
                }
            }
            requestManager.SetStorageCraftBackupJobs(manager.GetBackupJobs(filter));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetStorageCraftBackupJobDetails request.
    /// </summary>
    private void SendStorageCraftBackupJobDetails(Request request)
    {
        try
        {
            StorageCraftManager manager = GetStorageCraftManager();
            if (manager == null)
            {
                LogMessage("GetStorageCraftBackupJobDetails: Unable to get StorageCraft manager.");
                return;
            }
            requestManager.SetStorageCraftBackupJobDetails(manager.GetBackupJobDetails(request.Arguments));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetStorageCraftBackupHistory request.
    /// </summary>
    private void SendStorageCraftBackupHistory(Request request)
    {
        try
        {
            StorageCraftManager manager = GetStorageCraftManager();
            if (manager == null)
            {
                LogMessage("GetStorageCraftBackupHistory: Unable to get StorageCraft manager.");
                return;
            }
            // Arguments has the form jobId@@@@lastDocId. Without the separator, both values stay
            // null, and so does a null Arguments.
            int separatorIndex = request.Arguments != null ? request.Arguments.IndexOf("@@@@", StringComparison.InvariantCultureIgnoreCase) : -1; // separator of jobId and last fetched doc id
            string jobId = null, lastDocId = null;
            if (separatorIndex != -1)
            {
                // Example: "job1@@@@doc9" gives separatorIndex 4, so jobId is "job1". lastDocIndex
                // is 4 + 4 = 8, and since the length 12 is at least 9, lastDocId becomes "doc9".
                jobId = request.Arguments.Remove(separatorIndex);
                int lastDocIndex = separatorIndex + "@@@@".Length;
                // With "job1@@@@", the length 8 is below lastDocIndex + 1 = 9, so lastDocId stays
                // null and only jobId is passed on.
                if (request.Arguments.Length >= lastDocIndex + 1) { lastDocId = request.Arguments.Substring(lastDocIndex); }
            }
            // History is requested 20 entries at a time, continuing after lastDocId when it is
            // set.
            requestManager.SetStorageCraftBackupHistory(manager.GetBackupHistory(jobId, lastDocId, 20u));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes StorageCraftGetLicense request.
    /// </summary>
    private void SendStorageCraftLicense(Request request)
    {
        try
        {
            StorageCraftManager manager = GetStorageCraftManager();
            if (manager == null)
            {
                LogMessage("StorageCraftGetLicense: Unable to get StorageCraft manager.");
                return;
            }
            requestManager.SetStorageCraftLicense(manager.GetLicense());
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Process StorageCraftRunBackupNow request.
    /// </summary>
    private void StartStorageCraftTask(Request request)
    {
        // The command is built before the try block, and the request is attached to it before the
        // manager is looked up.
        StorageCraftBackupCommand command = new StorageCraftBackupCommand();
        command.Request = request;
        try
        {
            command.Manager = GetStorageCraftManager();
            if (command.Manager == null)
            {
                LogMessage("StorageCraftRunBackupNow: Unable to get StorageCraft manager.");
                return;
            }
            // Execute4 runs on a background task and this handler returns right away. Exceptions
            // thrown inside the task do not reach the catch below.
            Task.Factory.StartNew(command.Execute4);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Gets the StorageCraftManager. This method will create a StorageCraftManager if this is the first time the method is called.
    /// </summary>
    /// <returns>Returns null if StorageCraft monitoring is disabled.</returns>
    private StorageCraftManager GetStorageCraftManager()
    {
        // While monitoring is off, null is returned even if a manager still exists. That instance
        // is disposed by UpdateStorageCraftMonitoring or StopStorageCraftMonitoring, not here.
        if (!RuntimeSettings.MonitorStorageCraft) { return null; }
        // Event handlers are attached only when the manager is created, so repeated calls do not
        // add duplicate handlers.
        if (storageCraftManager == null)
        {
            storageCraftManager = new StorageCraftManager();
            // A failed-backup notification has a subject built from a resolved format string, the
            // notification type and the error text. It carries the backup name, computer name and
            // group name as title and message parameters. The messages are added in order: title,
            // email duration, parameters, alert-box duration, closing line.
            storageCraftManager.BackupFailed += (backupName, duration, error) =>
            {
                try
                {
                    string subject = String.Format(StringResolver.GetString(-3907153), NotificationType.STORAGECRAFT_FAILED_BACKUPS, error);
                    Notification notification = new Notification(NotificationType.STORAGECRAFT_FAILED_BACKUPS, subject);
                    NotificationMessage parameters = new NotificationMessage(NotificationTemplate.StorageCraftFailedBackups_Content_Title, new string[] { backupName, RuntimeSettings.ComputerName, RuntimeSettings.GroupName });
                    notification.AddTitle(parameters);
                    notification.AddDurationMessage(MessageType.TestEmail, duration);
                    notification.AddMessage(parameters);
                    notification.AddDurationMessage(MessageType.TestAlertBox, duration);
                    notification.AddMessage(new NotificationMessage(NotificationTemplate.StorageCraftFailedBackups_Content_Line5, new string[] { }));
                    ShouldNotify(notification, false);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            };
            storageCraftManager.BackupCompleted += OnStorageCraftBackupCompleted;
            storageCraftManager.LicenseWillExpire += OnStorageCraftLicenseWillExpire;
        }
        // These settings are copied on every call, so a change in RuntimeSettings takes effect the
        // next time the manager is fetched, without recreating it.
        storageCraftManager.LicenseExpirationThreshold = RuntimeSettings.StorageCraftLicenseExpirationThreshold;
        bool notifyFailedBackups = RuntimeSettings.SendNotificationOnStorageCraftFailedBackups,
            notifySucceededBackups = RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups,
            notifyLicenseExpiration = RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration;
        storageCraftManager.NotifyFailedBackups = notifyFailedBackups;
        storageCraftManager.NotifySuccessfulBackups = notifySucceededBackups;
        storageCraftManager.NotifyLicenseExpiration = notifyLicenseExpiration;
        // Notification checks stay on while any of the three flags is set. For example, with only
        // license expiration on, this is true; with all three off, it is false.
        storageCraftManager.NotificationChecksEnabled = notifyFailedBackups || notifySucceededBackups || notifyLicenseExpiration;
        return storageCraftManager;
    }

    /// <summary>
    /// Handles the StorageCraftManager.BackupCompleted event.
    /// </summary>
    private void OnStorageCraftBackupCompleted(string backupName, TimeSpan duration, string error)
    {
        try
        {
            // A successful-backup notification has an empty subject. Apart from that, it uses the
            // same title, duration and message order as the failed-backup one.
            Notification notification = new Notification(NotificationType.STORAGECRAFT_SUCCESSFUL_BACKUPS, string.Empty);
            NotificationMessage parameters = new NotificationMessage(NotificationTemplate.StorageCraftSuccessfulBackups_Content_Title, new string[] { backupName, RuntimeSettings.ComputerName, RuntimeSettings.GroupName });
            notification.AddTitle(parameters);
            notification.AddDurationMessage(MessageType.TestEmail, duration);
            notification.AddMessage(parameters);
            notification.AddDurationMessage(MessageType.TestAlertBox, duration);
            notification.AddMessage(new NotificationMessage(NotificationTemplate.StorageCraftSuccessfulBackups_Content_Line5, new string[] { }));
            ShouldNotify(notification, false);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Handles the StorageCraftManager.LicenseWillExpire event.
    /// </summary>
    private void OnStorageCraftLicenseWillExpire(int? daysLeft)
    {
        try
        {
            Notification notification = new Notification(NotificationType.STORAGECRAFT_LICENSE_EXPIRATION, string.Empty);
            NotificationMessage parameters;
            // A positive daysLeft selects Title1 and passes the count both as a number and as the
            // first text parameter. For example, 5 gives "5" followed by the computer and group
            // names.
            if (daysLeft.HasValue && daysLeft.Value > 0)
            {
                parameters = new NotificationMessage(NotificationTemplate.StorageCraftLicenseExpiration_Content_Title1, daysLeft.Value, new string[] { daysLeft.Value.ToString(), RuntimeSettings.ComputerName, RuntimeSettings.GroupName });
            }
            else
            {
                // A null, zero or negative daysLeft selects Title2, which carries only the
                // computer and group names.
                parameters = new NotificationMessage(NotificationTemplate.StorageCraftLicenseExpiration_Content_Title2, new string[] { RuntimeSettings.ComputerName, RuntimeSettings.GroupName });
            }
            notification.AddTitle(parameters);
            notification.AddMessage(parameters);
            notification.AddMessage(new NotificationMessage(NotificationTemplate.StorageCraftLicenseExpiration_Content_Line1, new string[] { }));
            ShouldNotify(notification, false);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Starts the StorageCraft monitor if necessary.
    /// </summary>
    private void UpdateStorageCraftMonitoring()
    {
        try
        {
            // If the StorageCraft module is missing, only the install is started and no manager is
            // created in this call. Once the module is present, calling GetStorageCraftManager
            // creates the manager or refreshes its settings.
            if (RuntimeSettings.MonitorStorageCraft)
            {
                ModuleDownloader downloader = GetModuleDownloader();
                if (!downloader.IsModuleInstalled(ServerModuleType.StorageCraft, false, false))
                {
                    downloader.InstallModule(ServerModuleType.StorageCraft);
                }
                else
                {
                    GetStorageCraftManager();
                }
            }
            else if (storageCraftManager != null)
            {
                // Turning monitoring off disposes a running manager; when none exists there is
                // nothing to stop.
                StopStorageCraftMonitoring();
            }
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Stops the StorageCraft monitor if it is currently running.
    /// </summary>
    private void StopStorageCraftMonitoring()
    {
        if (storageCraftManager == null) { return; }
        LogMessage("Stopping the StorageCraft manager...");
        // The field is cleared after Dispose, so the next GetStorageCraftManager builds a new
        // manager with fresh event handlers.
        storageCraftManager.Dispose();
        storageCraftManager = null;
        LogMessage("The StorageCraft manager is stopped.");
    }
    #endregion StorageCraft

    #region WSUS

    /// <summary>
    /// Processes GetWSUSOverview request.
    /// </summary>
    private void SendWsusOverview(Request request)
    {
        try
        {
            // The WSUS handlers below share one pattern: a null manager means WSUS monitoring is
            // off, and the request is logged and dropped.
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSOverview: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSOverview(manager.GetOverview());
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSSynchronizationInfo request.
    /// </summary>
    private void SendWsusSynchronizationInfo(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSSynchronizationInfo: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSSynchronizationInfo(manager.GetSynchronizationInfo());
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes RunWSUSSynchronizationNow request.
    /// </summary>
    private void SendWsusAsync(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("RunWSUSSynchronizationNow: Unable to get WSUS manager.");
                return;
            }
            // The synchronization runs on a background task. When it finishes, its details are
            // sent as a synchronization-finished message. Exceptions inside the task do not reach
            // the catch below.
            Task.Factory.StartNew(() =>
            {
                WSUSSynchronizationDetails result = manager.RunSynchronizationNow();
                requestManager.SetWSUSSynchronizationFinished(new WSUSSynchronizationFinishedArguments() { SynchronizationDetails = result });
            });
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSSynchronizationHistoryItems request.
    /// </summary>
    private void SendWsusSynchronizationHistory(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSSynchronizationHistoryItems: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSSynchronizationHistoryItems(manager.GetSynchronizationHistoryItems(request.Arguments));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSSynchronizationHistoryItemDetails request.
    /// </summary>
    private void SendWsusSynchronizationHistoryDetails(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSSynchronizationHistoryItemDetails: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSSynchronizationHistoryItemDetails(manager.GetSynchronizationHistoryItemDetails(request.Arguments));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSComputers request.
    /// </summary>
    private void SendWsusComputers(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSComputers: Unable to get WSUS manager.");
                return;
            }
            // Arguments is parsed into WSUSGetComputersParameters before the call, so a parse
            // exception is logged by the catch and nothing is sent.
            requestManager.SetWSUSComputers(manager.GetComputers(WSUSGetComputersParameters.Parse(request.Arguments)));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes SearchWSUSComputers request.
    /// </summary>
    private void SendWsusSearchComputers(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("SearchWSUSComputers: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSSearchComputersResult(manager.SearchComputers(request.Arguments));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSComputerDetails request.
    /// </summary>
    private void SendWsusComputerDetails(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSComputerDetails: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSComputerDetails(manager.GetComputerDetails(request.Arguments));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSUpdates request.
    /// </summary>
    private void SendWsusUpdates(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSComputerDetails: Unable to get WSUS manager.");
                return;
            }
            // The update list is filtered by parameters parsed from Arguments; a failed parse ends
            // in the catch below.
            requestManager.SetWSUSUpdates(manager.GetUpdates(WSUSUpdateListParameters.Parse(request.Arguments)));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes SearchWSUSUpdates request.
    /// </summary>
    private void SendWsusSearchUpdates(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("SearchWSUSUpdates: Unable to get WSUS manager.");
                return;
            }
            // Search parameters are parsed from Arguments, and the search result is sent back
            // through requestManager.
            requestManager.SetWSUSSearchUpdatesResult(manager.SearchUpdates(WSUSSearchUpdatesParameters.Parse(request.Arguments)));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSUpdateDetails request.
    /// </summary>
    private void SendWsusUpdateDetails(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSUpdateDetails: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSUpdateDetails(manager.GetUpdateDetails(request.Arguments));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetWSUSComputerGroups request.
    /// </summary>
    private void SendWsusComputerGroups(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("GetWSUSComputerGroups: Unable to get WSUS manager.");
                return;
            }
            requestManager.SetWSUSComputerGroups(manager.GetComputerGroups(request.Arguments));
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes GetSystemFields request.
    /// </summary>
    private void SendSystemFields(Request request)
    {
        // GetSystemFields is called before the try block, so an exception from it reaches the
        // caller. A null response sends nothing.
        SystemFieldsResponse response = systemInformation.GetSystemFields();
        if (response == null)
        {
            return;
        }
        try
        {
            // Only when verbose debug logging is on, the whole response is serialized to JSON with
            // Newtonsoft.Json and written to the trace log before it is sent.
            if (RuntimeSettings.VerboseDebugLog) { TraceLog.Trace("client", "SystemFieldsResponse: " + JsonConvert.SerializeObject(response), false); }
            requestManager.SetSystemFields(response);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Sets the computer name.
    /// </summary>
    private void SetComputerName(Request request)
    {
        // A null Arguments falls back to the machine name; an empty string is kept as given.
        RuntimeSettings.ComputerName = request.Arguments ?? Environment.MachineName;
    }

    /// <summary>
    /// Processes ApproveWSUSUpdate request.
    /// </summary>
    private void ApproveWsusUpdateAsync(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("ApproveWSUSUpdateCommand: Unable to get WSUS manager.");
                return;
            }
            // The approval runs on a background task with its own try/catch, because exceptions
            // there would not reach the outer catch. Arguments are parsed inside the task, so
            // malformed input is logged from there.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    manager.ExecuteApproveUpdateCommand(WSUSUpdateApprovalParameters.Parse(request.Arguments));
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            });
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes a WSUS task request.
    /// </summary>
    private void SendWsusTaskAsync(Request request)
    {
        // The context carries the request and the manager into the background task. It is created
        // before the manager lookup, so the request is attached even when the method returns
        // early.
        WsusApprovalContext context = new WsusApprovalContext();
        context.Request = request;
        try
        {
            context.WsusManager = GetWsusManager();
            if (context.WsusManager == null)
            {
                LogMessage(StringResolver.GetString(-3906978));
                return;
            }
            // DeclineUpdates runs on a background task, and this handler returns right away.
            Task.Factory.StartNew(context.DeclineUpdates);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Processes ApproveWSUSUpdates request.
    /// </summary>
    private void ApproveWsusUpdatesAsync(Request request)
    {
        try
        {
            WSUSManager manager = GetWsusManager();
            if (manager == null)
            {
                LogMessage("ApproveWSUSUpdatesCommand: Unable to get WSUS manager.");
                return;
            }
            // As in ApproveWsusUpdateAsync, both parsing and execution happen inside the task, and
            // their exceptions are logged there.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    manager.ExecuteApproveUpdatesCommand(WSUSUpdatesApprovalParameters.Parse(request.Arguments));
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            });
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Gets the WSUSManager. This method will create a WSUSManager if this is the first time the method is called.
    /// </summary>
    /// <returns>Returns null if WSUS monitoring is disabled.</returns>
    private WSUSManager GetWsusManager()
    {
        // While WSUS monitoring is off, null is returned; an existing manager is disposed only
        // through UpdateWsusMonitoring or StopWsusMonitoring.
        if (!RuntimeSettings.MonitorWSUS) { return null; }
        // SynchronizationFinished is subscribed only when the manager is created, so repeated
        // calls do not add duplicate handlers.
        if (wsusManager == null)
        {
            wsusManager = new WSUSManager();
            wsusManager.SynchronizationFinished += OnWsusSynchronizationFinished;
        }
        // The notification switch is re-read from RuntimeSettings on every call.
        wsusManager.EnableSynchronizationFinishedNotification = RuntimeSettings.SendNotificationOnWSUSSynchronization;
        return wsusManager;
    }

    /// <summary>
    /// Handles the WSUSManager.SynchronizationFinished event.
    /// </summary>
    private void OnWsusSynchronizationFinished(WSUSSynchronizationFinishedArguments e)
    {
        // No notification is built without synchronization details.
        if (e == null || e.SynchronizationDetails == null) { return; }
        try
        {
            Notification notification = new Notification(NotificationType.WSUS_SYNCHRONIZATION_FINISHED, string.Empty);
            NotificationMessage parameters = new NotificationMessage(NotificationTemplate.WSUSSynchronization_Content_Title, new string[] { RuntimeSettings.ComputerName, RuntimeSettings.GroupName });
            notification.AddTitle(parameters);
            notification.AddMessage(parameters);
            notification.AddMessage(new NotificationMessage(NotificationTemplate.WSUSSynchronizationResult, new string[] { e.SynchronizationDetails.Result.ToString(), }));
            // The error line is added only for a failed result. The message order is: title
            // parameters, result, optional error, closing line, then the new, revised and expired
            // update counts.
            if (e.SynchronizationDetails.Result == WSUSSynchronizationResult.Failed)
            {
                notification.AddMessage(new NotificationMessage(NotificationTemplate.WSUSSynchronizationError, new string[] { e.ErrorText }));
            }
            notification.AddMessage(new NotificationMessage(NotificationTemplate.WSUSSynchronization_Content_Line5, new string[] { }));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.WSUSSynchronizationNewUpdates, new string[] { e.SynchronizationDetails.NewUpdates.ToString() }));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.WSUSSynchronizationRevisedUpdates, new string[] { e.SynchronizationDetails.RevisedUpdates.ToString() }));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.WSUSSynchronizationExpiredUpdates, new string[] { e.SynchronizationDetails.ExpiredUpdates.ToString() }));
            ShouldNotify(notification, false);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Starts the WSUS monitor if necessary.
    /// </summary>
    private void UpdateWsusMonitoring()
    {
        try
        {
            if (RuntimeSettings.MonitorWSUS)
            {
                ModuleDownloader downloader = GetModuleDownloader();
                // Same flow as StorageCraft: a missing module is installed first, and the manager
                // is created on a later call once the module is present.
                if (!downloader.IsModuleInstalled(ServerModuleType.WSUS, false, false))
                {
                    downloader.InstallModule(ServerModuleType.WSUS);
                }
                else
                {
                    GetWsusManager();
                }
            }
            else if (wsusManager != null)
            {
                // Switching WSUS monitoring off disposes the manager if one exists.
                StopWsusMonitoring();
            }
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Stops the WSUS monitor if it is currently running.
    /// </summary>
    private void StopWsusMonitoring()
    {
        if (wsusManager == null) { return; }
        LogMessage("Stopping the WSUS manager...");
        // Clearing the field after Dispose lets the next GetWsusManager build a new manager and
        // subscribe again.
        wsusManager.Dispose();
        wsusManager = null;
        LogMessage("The WSUS manager is stopped.");
    }
    #endregion WSUS

    #region Automation

    /// <summary>
    /// Process RunAutomationTaskNow message.
    /// </summary>
    private void ExecuteAutomationTask(Request request)
    {
        // The whole task start runs in the background. Each validation failure throws, so that the
        // single catch logs it and the task is not started.
        Task.Factory.StartNew(() =>
        {
            try
            {
                // Arguments must deserialize to a serial number; a null result is treated as an
                // invalid request.
                AutomationTaskSerialNumber serialNumber = AutomationTaskSerialNumber.Deserialize(request.Arguments);
                if (serialNumber == null) { throw new Exception("Invalid serial number in task execution request."); }
                // The task data is fetched from the request manager by serial number. Data marked
                // as an error is rejected with its own message, or with a generic one when it has
                // none.
                AutomationTaskData taskData = requestManager.GetAutomationTaskData(serialNumber);
                if (taskData == null) { throw new Exception("The AutomationTaskData is null."); }
                if (taskData.IsError) { throw new Exception(taskData.ErrorMessage ?? "The AutomationTaskData is an error, but there is no error message."); }
                AutomationTaskManager taskRunner = GetAutomationTaskRunner();
                if (taskRunner == null) { throw new Exception("Failed to create the CompositeActionExecutor."); } // Should never happen.
                // The runner is created on first use by GetAutomationTaskRunner and receives both
                // the serial number and the fetched data.
                taskRunner.StartTask(serialNumber, taskData);
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        });
    }

    /// <summary>
    /// Process RunAdHocAutomationScript message.
    /// </summary>
    private void RunAutomationTaskAsync(Request request)
    {
        // The context carries the request and this service as Owner. ApplySerialNumber runs on a
        // background task, and this method has no try/catch around it.
        AutomationTaskContext context = new AutomationTaskContext();
        context.Request = request;
        context.Owner = this;
        Task.Factory.StartNew(context.ApplySerialNumber);
    }

    /// <summary>
    /// Reports the running automation tasks in the background.
    /// </summary>
    private void StartAutomationRefresh(Request request)
    {
        // Reporting runs on a background task, and the request itself is not used.
        Task.Factory.StartNew(ReportRunningAutomationTasks);
    }
    #endregion Automation

    #region Automation script execution

    /// <summary>
    /// Creates the task runner on first call and returns the same instance afterwards. The runner
    /// reports progress through SetAutomationTaskProgress2.
    /// </summary>
    internal AutomationTaskManager GetAutomationTaskRunner()
    {
        // The assignment inside ?? stores the new runner in the field while returning it.
        return automationTaskRunner ?? (automationTaskRunner = new AutomationTaskManager(SetAutomationTaskProgress2));
    }

    /// <summary>
    /// Deletes CommVault script files.
    /// </summary>
    private void ClearStartPathFiles()
    {
        // Deletion runs on a background task. Failing to list the directory is logged, while a
        // failure on a single file is ignored so that the remaining files are still tried.
        Task.Factory.StartNew(() =>
        {
            try
            {
                // Files are looked up in RuntimeSettings.StartPath.
                System.IO.DirectoryInfo temp = new System.IO.DirectoryInfo(RuntimeSettings.StartPath);
                // GetFiles with a pattern searches only the top directory, not subdirectories.
                System.IO.FileInfo[] files = temp.GetFiles(@"commvault-AlienBlue*.log");
                foreach(System.IO.FileInfo file in files)
                {
                    // Exists is checked again because a file may have been removed after the
                    // listing was taken.
                    if (file != null && file.Exists)
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch
                        {
                            // Ignored
                        }
                    }
                }
            }
            catch(Exception exception)
            {
                LogException(exception);
            }
        });
    }

    /// <summary>
    /// Disposes the automation task runner and swallows any exception, including one from creating
    /// it.
    /// </summary>
    private void DisposeAutomationTaskRunner()
    {
        try
        {
            LogMessage("Disposing of the CompositeActionExecutor...");
            // GetAutomationTaskRunner creates a runner if none exists yet, so a runner is always
            // disposed here; the field is not reset.
            GetAutomationTaskRunner().Dispose();
            LogMessage("The CompositeActionExecutor is disposed.");
        }
        catch
        {
            // Ignored
        }
    }

    /// <summary>
    /// This method is used by the task runner to update the controller of the progress of individual tasks.
    /// </summary>
    private AutomationSetTaskProgressResponse SetAutomationTaskProgress2(AutomationTaskProgress progress)
    {
        // A null progress throws to the task runner instead of being forwarded. Otherwise the
        // controller's response is returned to the runner.
        if (progress == null) { throw new ArgumentNullException("progress", @"The parameter 'progress' was null."); }
        // GetRequestManager2 is called for each progress update.
        return GetRequestManager2().SetAutomationTaskProgress(progress);
    }

    /// <summary>
    /// Sends the ad-hoc script executions for an account.
    /// </summary>
    private void SendAdHocExecutions(Request request)
    {
        // Each failed precondition throws with a resolved message, and the single catch logs it;
        // in that case nothing is sent.
        try
        {
            AdHocScriptRunner scriptRunner = GetAdHocScriptRunner();
            // The ad-hoc script runner must exist before Arguments is read.
            if (scriptRunner == null) { throw new Exception(StringResolver.GetString(-3904169)); }
            int accountId;
            // Arguments must be a decimal account id: "42" gives 42, while null, empty or "abc"
            // throw with the raw value in the message.
            if (!int.TryParse(request.Arguments, out accountId)) { throw new Exception(String.Format(StringResolver.GetString(-3904103), request.Arguments)); }
            AutomationAdHocExecutions executions = new AutomationAdHocExecutions();
            // The executions are copied into a new list, so the response holds its own list rather
            // than the runner's sequence.
            executions.Executions = new List<AutomationAdHocExecution>(scriptRunner.GetExecutions());
            executions.AccountId = accountId;
            requestManager.SetAutomationAdHocExecutions(executions);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }

    /// <summary>
    /// Sends the result of an ad-hoc script execution.
    /// </summary>
    private void SendAdHocExecutionResult(Request request)
    {
        try
        {
            // The parameters carry the execution id to look up and the account id to send the
            // result with. A null at any of the three steps throws, and the catch logs it.
            AutomationGetAdHocExecutionParameters parameters = AutomationGetAdHocExecutionParameters.Deserialize(request.Arguments);
            if (parameters == null) { throw new Exception(StringResolver.GetString(-3904041)); }
            AdHocScriptRunner scriptRunner = GetAdHocScriptRunner();
            if (scriptRunner == null) { throw new Exception(StringResolver.GetString(-3875765)); }
            AutomationAdHocExecutionResult result = scriptRunner.GetExecutionResult(parameters.ExecutionId);
            if (result == null) { throw new Exception(StringResolver.GetString(-3904483)); }
            // The account id comes from the request parameters, not from the execution result.
            requestManager.SetAutomationAdHocExecutionResult(result, parameters.AccountId);
        }
        catch (Exception exception)
        {
            LogException(exception);
        }
    }
    #endregion Automation script execution
}
