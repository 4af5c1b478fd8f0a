/*
 * Routes one incoming Request to the action that serves its Command. DispatchRequest drops null
 * requests and any request that arrives after cancellation, then unescapes the request. If the
 * request's ComputerIdentifier names another machine, it is forwarded to a network device;
 * otherwise a long if/else chain on request.Command runs the local action. Many branches first
 * record the request with LogRequestDetails, and many are gated on a RuntimeSettings flag or on
 * IsServerModuleInstalled, returning null when the gate is closed. Only Register yields a non-null
 * result; an exception inside the try block is logged and reported as GeneralFailure.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Types;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
   #region Commands Handling

   /// <summary>   Dispatches the specified request. </summary>
   /// <param name="request">  The request. </param>
   private Request[] DispatchRequest(Request request)
   {
      // The handler is built and given this service and the request before any check runs. Three
      // branches later hand its ExecuteFirst, ExecuteSecond or ExecuteThird method to
      // Task.Factory.StartNew; no other branch reads it.
      var mobileDeviceHandler = new MobileDeviceCommandHandler();
      // The object captured by those StartNew calls already carries this instance and the request,
      // because the task can still be running after DispatchRequest has returned null.
      mobileDeviceHandler.Service = this;
      mobileDeviceHandler.Request = request;

      // A null request returns null with no log entry. The handler above has already been set up
      // by then, with a null Request property.
      if (request == null)
      {
         return null;
      }

      // Once IsCancelled reports true the request is dropped silently. This happens before
      // unescaping, routing or logging, so no command branch runs after cancellation.
      if (IsCancelled())
      {
         return null;
      }

      // The whole routing step, including remote forwarding, sits inside this try. An exception
      // from any branch therefore ends in the catch at the bottom instead of reaching the caller.
      try
      {
         // Unescaping runs once, before ComputerIdentifier, Command or Arguments are compared.
         // Every test below, such as the DisableAgent argument match or the Guid parse for
         // TrackableCommandStatus, therefore works on the unescaped request.
         request.UnescapeXml();

         // If the command is meant for this computer always process it.
         if (request.ComputerIdentifier != RuntimeSettings.ComputerIdentifier)
         {
            // If the computer identifier is not the current device, check if a remote device was specified.
            var device = EnsureNetworkOrchestrator().GetDevice(request.ComputerIdentifier);

            // Ignore all remote commands if we cannot find the device.
            if (device == null || !(device is INetworkDevice))
            {
               // The warning is written to eventLog with a resolved title and a resolved text
               // followed by the request's string form. The request is then discarded without
               // reaching any local branch.
               eventLog.WriteEntry(StringResolver.GetString(-3860845), StringResolver.GetString(-3895989) + request, EventLogEntryType.Warning);
               return null;
            }

            // Forward the request to the network device.
            ((ISupportCommandRequests)(INetworkDevice)device).HandleRequest(request);

            // After forwarding, the local chain is skipped entirely. The caller gets null whatever
            // the device does with the request, so no local command ever runs for a foreign
            // ComputerIdentifier.
            return null;
         }

         // Register is the only command whose result leaves this method. The array from
         // RegisterWithServer is returned directly, bypassing the rest of the chain and the final
         // return null.
         if (request.Command == Command.Register)
         {
            return RegisterWithServer();
         }

         // The Command tests from here run strictly in order and the first match wins. A later
         // test, such as the TryGetHandler lookup near the end, is reached only when no earlier
         // one matched. Read-only queries like this one take nothing from the request and are not
         // logged.
         if (request.Command == Command.ComputerDetails)
         {
            ReportComputerDetails();
         }
         else if (request.Command == Command.MonitoredServices)
         {
            // Monitored services, all services, tasks, processes and logged-in users are reported
            // by methods that take no request argument, so the request's Arguments are ignored for
            // these five commands.
            SendMonitoredServices();
         }
         else if (request.Command == Command.AllServices)
         {
            SendAllServices();
         }
         else if (request.Command == Command.Tasks)
         {
            SendTasks();
         }
         else if (request.Command == Command.Processes)
         {
            SendProcesses();
         }
         else if (request.Command == Command.LoggedInUsers)
         {
            SendLoggedInUsers();
         }
         else if (request.Command == Command.StartService)
         {
            // LogRequestDetails receives null as its second argument when the action goes ahead.
            // The refusal branches further down pass a resolved reason string instead and then
            // return.
            LogRequestDetails(request, null);
            // The service name comes straight from request.Arguments. Start, restart and stop pass
            // true as a second argument, while pause takes only the arguments.
            StartServiceAction(request.Arguments, true);
         }
         else if (request.Command == Command.RestartService)
         {
            LogRequestDetails(request, null);
            RestartServiceAction(request.Arguments, true);
         }
         else if (request.Command == Command.StopService)
         {
            LogRequestDetails(request, null);
            // Stop follows the same shape as start and restart: the request is logged, then the
            // action runs synchronously on the dispatching thread with Arguments and true.
            StopServiceAction(request.Arguments, true);
         }
         else if (request.Command == Command.PauseService)
         {
            LogRequestDetails(request, null);
            PauseServiceAction(request.Arguments);
         }
         else if (request.Command == Command.KillProcess)
         {
            LogRequestDetails(request, null);
            // Killing a process and stopping or running a task all take the raw Arguments string.
            // Any parsing of names or identifiers happens inside those actions, not here.
            KillProcessAction(request.Arguments);
         }
         else if (request.Command == Command.StopTask)
         {
            LogRequestDetails(request, null);
            StopTaskAction(request.Arguments);
         }
         else if (request.Command == Command.RunTask)
         {
            LogRequestDetails(request, null);
            RunTaskAction(request.Arguments);
         }
         else if (request.Command == Command.ShutDown)
         {
            // Shutdown, restart, log-off and power-off each have their own try/catch. A failure in
            // them is only written through LogException and never reaches the outer catch, which
            // would also raise GeneralFailure.
            try
            {
               // A disabled shutdown setting is logged with a resolved reason and returns null
               // before ShutDownAction can run. The same refusal shape guards restart, log-off,
               // lock, power-off, suspend and hibernate, each with its own setting.
               if (!RuntimeSettings.GetEnableShutDown())
               {
                  LogRequestDetails(request, StringResolver.GetString(-3895925));
                  return null;
               }

               LogRequestDetails(request, null);
               // The action runs only after the request has been logged with a null reason, so the
               // log shows the request as accepted even if ShutDownAction then throws into the
               // inner catch.
               ShutDownAction();
            }
            catch (Exception ex)
            {
               LogException(ex);
            }
         }
         else if (request.Command == Command.Restart)
         {
            try
            {
               if (!RuntimeSettings.GetEnableRestart())
               {
                  LogRequestDetails(request, StringResolver.GetString(-3895925));
                  return null;
               }

               LogRequestDetails(request, null);
               // GetDelaySeconds reads a delay from the request and ScheduleRestart receives it,
               // so the restart is scheduled with that delay rather than carried out inline.
               ScheduleRestart(RequestDelayExtensions.GetDelaySeconds(request));
            }
            catch (Exception ex)
            {
               LogException(ex);
            }
         }
         else if (request.Command == Command.LogOff)
         {
            try
            {
               // Log-off is refused in the same way as shutdown when GetEnableLogoff returns
               // false. No GeneralFailure is raised here, because this branch has its own catch.
               if (!RuntimeSettings.GetEnableLogoff())
               {
                  LogRequestDetails(request, StringResolver.GetString(-3895925));
                  return null;
               }

               LogRequestDetails(request, null);
               LogoffAction();
            }
            catch (Exception ex)
            {
               LogException(ex);
            }
         }
         else if (request.Command == Command.Lock)
         {
            // Lock has no inner try/catch. An exception from LockAction therefore falls to the
            // outer handler and is reported as GeneralFailure as well as logged; suspend and
            // hibernate behave the same way.
            if (!RuntimeSettings.GetEnableLock())
            {
               LogRequestDetails(request, StringResolver.GetString(-3895925));
               return null;
            }

            LogRequestDetails(request, null);
            LockAction();
         }
         else if (request.Command == Command.PowerOff)
         {
            try
            {
               // Power-off follows the shutdown pattern: its own setting gate, a log entry with a
               // null reason, then the action inside a local catch that only logs.
               if (!RuntimeSettings.GetEnablePowerOff())
               {
                  LogRequestDetails(request, StringResolver.GetString(-3895925));
                  return null;
               }

               LogRequestDetails(request, null);
               PowerOffAction();
            }
            catch (Exception ex)
            {
               LogException(ex);
            }
         }
         else if (request.Command == Command.Suspend)
         {
            // Suspend is gated on GetEnableSuspend. Like lock, a failure in the action propagates
            // to the outer catch.
            if (!RuntimeSettings.GetEnableSuspend())
            {
               LogRequestDetails(request, StringResolver.GetString(-3895925));
               return null;
            }

            LogRequestDetails(request, null);
            SuspendAction();
         }
         else if (request.Command == Command.Hibernate)
         {
            // Hibernate uses its own setting, separate from suspend. Enabling one does not permit
            // the other.
            if (!RuntimeSettings.GetEnableHibernate())
            {
               LogRequestDetails(request, StringResolver.GetString(-3895925));
               return null;
            }

            LogRequestDetails(request, null);
            HibernateAction();
         }
         else if (request.Command == Command.HardDrives)
         {
            // SendHardDrives runs first with the request, and only then is the object behind
            // hardDriveHandler.Value refreshed. The two steps always happen in that order.
            SendHardDrives(request);
            hardDriveHandler.Value.Refresh();
         }
         else if (request.Command == Command.LogoffUser)
         {
            LogRequestDetails(request, null);
            // A single-user log-off receives only request.Arguments, while the all-users variant
            // below receives the whole request.
            LogoffUserAction(request.Arguments);
         }
         else if (request.Command == Command.LogoffAllUsers)
         {
            LogRequestDetails(request, null);
            LogoffAllUsers(request);
         }
         else if (request.Command == Command.NetworkStatuses)
         {
            // Network statuses are sent without logging and without reading the request.
            SendNetworkStatuses();
         }
         else if (request.Command == Command.StopAgent)
         {
            // Stopping the agent is recorded through LogMessage with a resolved text, not through
            // LogRequestDetails. No setting is checked before StopAgent runs.
            LogMessage(StringResolver.GetString(-3895930));
            StopAgent();
         }
         else if (request.Command == Command.DisableAgent)
         {
            // DisableAndStop runs only when Arguments equals the local ComputerIdentifier, then a
            // resolved string, then the identifier again. For identifier X and resolved string S
            // the arguments must be exactly X+S+X. Any other value leaves this branch without
            // action, log or reply.
            if (request.Arguments == RuntimeSettings.ComputerIdentifier + StringResolver.GetString(-3837518) + RuntimeSettings.ComputerIdentifier)
            {
               DisableAndStop();
            }
         }
         else if (request.Command == Command.WakeOnLan)
         {
            // Wake-on-LAN gets the whole request, and nothing here restricts which machines it
            // targets; that is left to WakeMachines.
            WakeMachines(request);
         }
         else if (request.Command == Command.ConsoleSession)
         {
            // Opening and terminating console and shell sessions are keyed by
            // request.MobileDeviceIdentifier, not by Arguments, so each session is tied to the
            // requesting mobile device.
            GetConsoleSession(request.MobileDeviceIdentifier);
         }
         else if (request.Command == Command.PowerShellSession)
         {
            GetPowerShellSession(request.MobileDeviceIdentifier);
         }
         else if (request.Command == Command.ConsoleCommand)
         {
            LogRequestDetails(request, null);
            // The console command runs through Task.Factory.StartNew on the prepared handler, so
            // DispatchRequest returns at once. An exception inside that task is not seen by this
            // method's catch block.
            Task.Factory.StartNew(mobileDeviceHandler.ExecuteFirst);
         }
         else if (request.Command == Command.PowerShellCommand)
         {
            LogRequestDetails(request, null);
            // The shell command uses the same background pattern but calls ExecuteSecond on the
            // same handler object.
            Task.Factory.StartNew(mobileDeviceHandler.ExecuteSecond);
         }
         else if (request.Command == Command.TerminateConsoleSession)
         {
            // Termination takes only the mobile device identifier, so it addresses the session
            // opened for that device by GetConsoleSession.
            TerminateConsoleSession(request.MobileDeviceIdentifier);
         }
         else if (request.Command == Command.TerminatePowerShellSession)
         {
            TerminatePowerShellSession(request.MobileDeviceIdentifier);
         }
         else if (request.Command == Command.EventLogSources)
         {
            // Event log source, item and detail requests pass the whole request through unlogged,
            // because they only read data.
            ReportEventLogSources(request);
         }
         else if (request.Command == Command.AllEventLogSources)
         {
            ReportAllEventLogSources(request);
         }
         else if (request.Command == Command.EventLogItems)
         {
            ReportEventLogItems(request);
         }
         else if (request.Command == Command.EventLogItemDetails)
         {
            ReportEventLogItemDetails(request);
         }
         else if (request.Command == Command.HardwareInfo)
         {
            // Whatever ReportHardwareInfoAsync returns is not captured. The dispatcher continues
            // as soon as the call itself returns.
            ReportHardwareInfoAsync(request);
         }
         else if (request.Command == Command.HardwareHistory)
         {
            // The hardware, CPU, memory, network and ping history branches are plain reads. Each
            // gets the full request and is not logged.
            ReportHardwareHistory(request);
         }
         else if (request.Command == Command.NoOperation)
         {
            DoNothing(request);
         }
         else if (request.Command == Command.AcknowledgeWithPassword)
         {
            LogRequestDetails(request, null);
            // Password acknowledgement is logged before it runs, so the attempt is recorded even
            // if the acknowledgement later fails inside the method.
            AcknowledgeWithPassword(request);
         }
         else if (request.Command == Command.ReplaceMobileDeviceIdentifier)
         {
            LogRequestDetails(request, null);
            // Replacing the mobile device identifier is logged first, since it changes which
            // device later session commands are keyed on.
            ReplaceMobileDeviceIdentifier(request);
         }
         else if (request.Command == Command.CpuHistory)
         {
            ReportCpuHistory(request);
         }
         else if (request.Command == Command.MemoryHistory)
         {
            ReportMemoryHistory(request);
         }
         else if (request.Command == Command.NetworkHistory)
         {
            ReportNetworkHistory(request);
         }
         else if (request.Command == Command.PingHistory)
         {
            ReportPingHistory(request);
         }
         else if (request.Command == Command.ReservedOne)
         {
            ReservedCommandOne(request);
         }
         else if (request.Command == Command.ReservedTwo)
         {
            ReservedCommandTwo(request);
         }
         else if (request.Command == Command.Update)
         {
            LogRequestDetails(request, null);
            // PerformUpdate is called with true and takes nothing from the request beyond the log
            // entry.
            PerformUpdate(true);
         }
         else if (request.Command == Command.UnblockNotificationType)
         {
            LogRequestDetails(request, null);
            // Unblocking one notification type gets the request so the method can read which type.
            // It is logged like the other notification changes.
            UnblockNotificationType(request);
         }
         else if (request.Command == Command.PortStatuses)
         {
            ReportPortStatuses(request);
         }
         else if (request.Command == Command.UnblockAllNotifications)
         {
            LogRequestDetails(request, null);
            UnblockAllNotifications(request);
            // After all notifications are unblocked, RequestRansomwareClear runs as a second step.
            // This is the only notification branch that triggers a follow-up action.
            RequestRansomwareClear();
         }
         else if (request.Command == Command.BlockNotifications)
         {
            LogRequestDetails(request, null);
            // Blocking and allowing notifications are separate commands, each logged and each
            // given the full request.
            BlockNotifications(request);
         }
         else if (request.Command == Command.AllowNotifications)
         {
            LogRequestDetails(request, null);
            AllowNotifications(request);
         }
         else if (request.Command == Command.IisDetails)
         {
            // Web server detail, site and pool listings are reads that go unlogged; the stop,
            // start, restart and recycle commands below are logged first.
            SendIisDetails(request);
         }
         else if (request.Command == Command.IisWebSites)
         {
            ReportIisWebSites(request);
         }
         else if (request.Command == Command.IisApplicationPools)
         {
            ReportIisApplicationPools(request);
         }
         else if (request.Command == Command.StopWebSite)
         {
            LogRequestDetails(request, null);
            // Each web site or application pool change receives the whole request and is logged
            // before it runs, so the target is recorded even if the change fails.
            StopWebSiteCommand(request);
         }
         else if (request.Command == Command.StartWebSite)
         {
            LogRequestDetails(request, null);
            StartWebSiteCommand(request);
         }
         else if (request.Command == Command.RestartWebSite)
         {
            LogRequestDetails(request, null);
            RestartWebSiteCommand(request);
         }
         else if (request.Command == Command.StopApplicationPool)
         {
            LogRequestDetails(request, null);
            StopApplicationPoolCommand(request);
         }
         else if (request.Command == Command.StartApplicationPool)
         {
            LogRequestDetails(request, null);
            StartAppPool(request);
         }
         else if (request.Command == Command.RecycleApplicationPool)
         {
            LogRequestDetails(request, null);
            RecycleAppPool(request);
         }
         else if (request.Command == Command.AdDetails)
         {
            // Directory reads such as details, searches, locked users, a user and a user's groups
            // pass through without logging.
            SendAdDetails(request);
         }
         else if (request.Command == Command.SearchAdUsers)
         {
            SearchAdUsers(request);
         }
         else if (request.Command == Command.SearchAdGroups)
         {
            SearchAdGroups(request);
         }
         else if (request.Command == Command.LockedAdUsers)
         {
            SendLockedAdUsers(request);
         }
         else if (request.Command == Command.AdUser)
         {
            GetAdUser(request);
         }
         else if (request.Command == Command.AdUserGroups)
         {
            GetAdUserGroups(request);
         }
         else if (request.Command == Command.DisableAdUser)
         {
            LogRequestDetails(request, null);
            // Every directory change (disable, enable, unlock, password reset, group membership,
            // default group and generic user command) is logged before it runs.
            DisableAdUser(request);
         }
         else if (request.Command == Command.EnableAdUser)
         {
            LogRequestDetails(request, null);
            EnableAdUser(request);
         }
         else if (request.Command == Command.UnlockAdUser)
         {
            LogRequestDetails(request, null);
            UnlockAdUser(request);
         }
         else if (request.Command == Command.ResetAdUserPassword)
         {
            LogRequestDetails(request, null);
            // The password reset is logged through LogRequestDetails like the other changes. What
            // that log contains depends on LogRequestDetails, not on this branch.
            ResetAdUserPassword(request);
         }
         else if (request.Command == Command.AddAdUserToGroup)
         {
            LogRequestDetails(request, null);
            AddAdUserToGroup(request);
         }
         else if (request.Command == Command.RemoveAdUserFromGroup)
         {
            LogRequestDetails(request, null);
            RemoveAdUserFromGroup(request);
         }
         else if (request.Command == Command.SetAdUserDefaultGroup)
         {
            LogRequestDetails(request, null);
            SetAdUserDefaultGroup(request);
         }
         else if (request.Command == Command.AdUserCommand)
         {
            LogRequestDetails(request, null);
            ExecuteAdUserCommand(request);
         }
         else if (request.Command == Command.SetPcConfiguration)
         {
            LogRequestDetails(request, null);
            // Setting the configuration, reloading it, messaging users and resetting the computer
            // identifier all change agent or user state, so each is logged first.
            SetPcConfiguration(request);
         }
         else if (request.Command == Command.ReloadConfiguration)
         {
            LogRequestDetails(request, null);
            ReloadConfiguration(request);
         }
         else if (request.Command == Command.SendMessageToLoggedInUser)
         {
            LogRequestDetails(request, null);
            SendMessageToLoggedInUser(request);
         }
         else if (request.Command == Command.SendMessageToUsers)
         {
            LogRequestDetails(request, null);
            SendMessageToUsers(request);
         }
         else if (request.Command == Command.ResetComputerIdentifier)
         {
            LogRequestDetails(request, null);
            // Resetting the computer identifier changes the value compared at the top of this
            // method. Requests addressed to the old identifier would then be treated as remote.
            ResetComputerIdentifier(request);
         }
         else if (request.Command == Command.FolderContent)
         {
            // With file browsing off, a folder request is still answered through
            // SendEmptyFolderContent and is not logged. The file content, tail, e-mail and delete
            // branches below instead return null with no reply.
            if (!RuntimeSettings.GetFileBrowsingEnabled())
            {
               SendEmptyFolderContent(request);
            }
            else
            {
               LogRequestDetails(request, null);
               // Only the enabled path records the folder request with LogRequestDetails; the
               // refusal path above sends its empty reply silently.
               SendFolderContent(request);
            }
         }
         else if (request.Command == Command.FileContent)
         {
            if (!RuntimeSettings.GetFileBrowsingEnabled())
            {
               // Reading file content is refused silently when browsing is disabled: no log entry,
               // no reply, just null.
               return null;
            }

            LogRequestDetails(request, null);
            SendFileContent(request);
         }
         else if (request.Command == Command.FileTail)
         {
            if (!RuntimeSettings.GetFileBrowsingEnabled())
            {
               return null;
            }

            // Tailing a file is not passed to LogRequestDetails, unlike the content branch above,
            // even when browsing is enabled.
            SendFileTail(request);
         }
         else if (request.Command == Command.FileTransfer)
         {
            LogRequestDetails(request, null);
            // File transfer runs ExecuteThird on the prepared handler through
            // Task.Factory.StartNew, so the transfer continues after DispatchRequest returns null.
            Task.Factory.StartNew(mobileDeviceHandler.ExecuteThird);
         }
         else if (request.Command == Command.SendFilesByEmail)
         {
            if (!RuntimeSettings.GetFileBrowsingEnabled())
            {
               return null;
            }

            LogRequestDetails(request, null);
            // E-mailing files needs file browsing enabled and is logged before SendFilesByEmail
            // runs.
            SendFilesByEmail(request);
         }
         else if (request.Command == Command.DeleteFile)
         {
            if (!RuntimeSettings.GetFileBrowsingEnabled())
            {
               return null;
            }

            LogRequestDetails(request, null);
            // Deletion has two gates. Browsing must be enabled to get this far, and
            // DeleteFileAsync runs only if GetIsFileDeleteAllowed also returns true. The request
            // is logged before the second gate, so a refused delete is still recorded, with no
            // refusal message.
            if (RuntimeSettings.GetIsFileDeleteAllowed())
            {
               DeleteFileAsync(request);
            }
         }
         else if (request.Command == Command.FileAction)
         {
            LogRequestDetails(request, null);
            // The raw Arguments string is passed to Enqueue on LazyPublisher.Value, so this branch
            // does not run the file action itself.
            LazyPublisher.Value.Enqueue(request.Arguments);
         }
         else if (request.Command == Command.RegistryRead)
         {
            // Each registry branch hands Arguments to a different object: LazyChecker,
            // LazyNotifier, LazyCounter, LazyPoller and LazyClient. Only the read and search
            // branches skip LogRequestDetails.
            LazyChecker.Value.ReadKeyInBackground(request.Arguments);
         }
         else if (request.Command == Command.RegistryAction)
         {
            LogRequestDetails(request, null);
            // The registry action is logged before it is handed off, since it may change the
            // registry, unlike the read above.
            LazyNotifier.Value.RunInBackground(request.Arguments);
         }
         else if (request.Command == Command.RegistrySearch)
         {
            LazyCounter.Value.SearchInBackground(request.Arguments);
         }
         else if (request.Command == Command.RegistryImport)
         {
            LogRequestDetails(request, null);
            // Import and export are logged and handed to LazyPoller.Value and LazyClient.Value
            // respectively, with the raw Arguments.
            LazyPoller.Value.BeginImport(request.Arguments);
         }
         else if (request.Command == Command.RegistryExport)
         {
            LogRequestDetails(request, null);
            LazyClient.Value.ExportInBackground(request.Arguments);
         }
         else if (request.Command == Command.ExchangeServers)
         {
            // Mail server reads, mailbox searches, statistics, connectivity, queues, health and
            // protocol listings are unlogged reads that each receive the full request.
            SendExchangeServers(request);
         }
         else if (request.Command == Command.ExchangeMailboxesSearch)
         {
            SendExchangeMailboxesSearch(request);
         }
         else if (request.Command == Command.ExchangeMailbox)
         {
            SendExchangeMailbox(request);
         }
         else if (request.Command == Command.HideFromGal)
         {
            LogRequestDetails(request, null);
            // Hiding and showing in the address list share SetGalVisibility. false hides and true
            // shows, so one method serves both commands.
            SetGalVisibility(request, false);
         }
         else if (request.Command == Command.ShowInGal)
         {
            LogRequestDetails(request, null);
            SetGalVisibility(request, true);
         }
         else if (request.Command == Command.ExchangeMailboxStatistics)
         {
            SendExchangeMailboxStatistics(request);
         }
         else if (request.Command == Command.ExchangeMailboxMapiConnectivity)
         {
            SendExchangeMailboxMapiConnectivity(request);
         }
         else if (request.Command == Command.ExchangeActiveQueues)
         {
            SendExchangeActiveQueues(request);
         }
         else if (request.Command == Command.ExchangeQueue)
         {
            SendExchangeQueue(request);
         }
         else if (request.Command == Command.ExchangeServerHealth)
         {
            SendExchangeServerHealth(request);
         }
         else if (request.Command == Command.ExchangeMailboxProtocols)
         {
            SendExchangeMailboxProtocols(request);
         }
         else if (request.Command == Command.EnableMailboxProtocol)
         {
            LogRequestDetails(request, null);
            // Enabling and disabling a mailbox protocol share SetMailboxProtocolState2, with true
            // for enable and false for disable.
            SetMailboxProtocolState2(request, true);
         }
         else if (request.Command == Command.DisableMailboxProtocol)
         {
            LogRequestDetails(request, null);
            SetMailboxProtocolState2(request, false);
         }
         else if (request.Command == Command.SuspendExchangeQueue)
         {
            LogRequestDetails(request, null);
            // Suspending, resuming and retrying a queue change mail flow, so each is logged before
            // it runs.
            SuspendExchangeQueue(request);
         }
         else if (request.Command == Command.ResumeExchangeQueue)
         {
            LogRequestDetails(request, null);
            ResumeExchangeQueue(request);
         }
         else if (request.Command == Command.RetryExchangeQueue)
         {
            LogRequestDetails(request, null);
            RetryExchangeQueue(request);
         }
         else if (request.Command == Command.PerformanceCounterCategories)
         {
            // The category listing is the only performance counter query that takes no request
            // argument. The instance, counter, list, history and category queries all receive it.
            SendPerformanceCounterCategories();
         }
         else if (request.Command == Command.PerformanceCounterInstances)
         {
            SendPerformanceCounterInstances(request);
         }
         else if (request.Command == Command.PerformanceCounters)
         {
            SendPerformanceCounters(request);
         }
         else if (request.Command == Command.PerformanceCounterCategoryList)
         {
            SendPerformanceCounterCategoryList(request);
         }
         else if (request.Command == Command.PerformanceCounterHistory)
         {
            SendPerformanceCounterHistory(request);
         }
         else if (request.Command == Command.PerformanceCounterCategory)
         {
            SendPerformanceCounterCategory(request);
         }
         else if (request.Command == Command.InstalledApplications)
         {
            HandleInstalledApplicationsRequest(request);
         }
         else if (request.Command == Command.UninstallApplication)
         {
            LogRequestDetails(request, null);
            // Uninstalling an application is logged, while listing applications and showing their
            // details are not.
            HandleUninstallApplicationRequest(request);
         }
         else if (request.Command == Command.InstalledApplicationDetails)
         {
            HandleInstalledApplicationDetailsRequest(request);
         }
         else if (request.Command == Command.VirtualServer)
         {
            HandleVirtualServerRequest(request);
         }
         else if (request.Command == Command.VirtualMachineDetails)
         {
            HandleVirtualMachineDetailsRequest(request);
         }
         else if (request.Command == Command.VirtualMachineCommand)
         {
            LogRequestDetails(request, null);
            // Of the virtual server branches here, only the machine command is logged. The server
            // and machine detail requests are reads.
            HandleVirtualMachineCommand(request);
         }
         else if (request.Command == Command.Printers)
         {
            SendPrinters(request);
         }
         else if (request.Command == Command.PrinterDetails)
         {
            SendPrinterDetails(request);
         }
         else if (request.Command == Command.DeleteAllPrintJobs)
         {
            LogRequestDetails(request, null);
            // All eight print job and printer branches below are logged before running and get the
            // full request. The methods they call carry a 2 suffix and are used as named.
            DeleteAllJobs2(request);
         }
         else if (request.Command == Command.DeletePrintJob)
         {
            LogRequestDetails(request, null);
            DeleteJob2(request);
         }
         else if (request.Command == Command.PauseAllPrintJobs)
         {
            LogRequestDetails(request, null);
            PauseAllJobs2(request);
         }
         else if (request.Command == Command.PausePrintJob)
         {
            LogRequestDetails(request, null);
            PauseJob2(request);
         }
         else if (request.Command == Command.ResumeAllPrintJobs)
         {
            LogRequestDetails(request, null);
            ResumeAllJobs2(request);
         }
         else if (request.Command == Command.ResumePrintJob)
         {
            LogRequestDetails(request, null);
            ResumeJob2(request);
         }
         else if (request.Command == Command.SetDefaultPrinter)
         {
            LogRequestDetails(request, null);
            SetDefaultPrinter2(request);
         }
         else if (request.Command == Command.PrintTestPage)
         {
            LogRequestDetails(request, null);
            PrintTestPage2(request);
         }
         else if (request.Command == Command.Screens)
         {
            // Restrict visibility for wire capturing or user feedback disturbance.
            if (!RuntimeSettings.GetEnableLiveScreen() || !RuntimeSettings.GetDisplayLiveScreen())
            {
               // Both the enable and the display setting must be true. If either is false, the
               // refusal goes through LogMessage with a resolved text, not LogRequestDetails, so
               // the request itself is not recorded.
               LogMessage(StringResolver.GetString(-3895862));
               return null;
            }

            LogRequestDetails(request, null);
            // The request is logged only after both live screen settings pass, and only then does
            // HandleScreensRequest run.
            HandleScreensRequest(request);
         }
         else if (request.Command == Command.Screenshot)
         {
            // Restrict visibility for wire capturing or user feedback disturbance.
            if (!RuntimeSettings.GetEnableLiveScreen() || !RuntimeSettings.GetDisplayLiveScreen())
            {
               LogMessage(StringResolver.GetString(-3895862));
               return null;
            }

            LogRequestDetails(request, null);
            // The screenshot branch repeats the screens gate exactly, so turning off either live
            // screen setting blocks both commands.
            HandleScreenshotRequest(request);
         }
         else if (request.Command == Command.Webcam)
         {
            // Restrict visibility for wire capturing or user feedback disturbance.
            if (!RuntimeSettings.GetEnableWebCam() || !RuntimeSettings.GetDisplayWebCam())
            {
               // The webcam has its own pair of enable and display settings, independent of the
               // live screen pair checked above.
               LogMessage(StringResolver.GetString(-3895862));
               return null;
            }

            LogRequestDetails(request, null);
            HandleWebcamRequest(request);
         }
         else if (request.Command == Command.VMwareBackgroundTask)
         {
            // When IsServerModuleInstalled reports the module absent, a message is built from a
            // resolved template and the command name from Request.GetCommandString, logged with
            // LogMessage, and null is returned.
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // The background task starts only after the module gate passes. It receives the whole
            // request and is not logged.
            StartBackgroundTask(request);
         }
         else if (request.Command == Command.VMwareDatacenter)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareDatacenter(request);
         }
         else if (request.Command == Command.VMwareCluster)
         {
            SendVMwareCluster(request);
         }
         else if (request.Command == Command.VMwareHost)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareHost(request);
         }
         else if (request.Command == Command.VMwareVirtualMachine)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareVirtualMachine(request);
         }
         else if (request.Command == Command.VMwareSearch)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareSearchResult(request);
         }
         else if (request.Command == Command.VMwareRequestTask)
         {
            // For state-changing commands in this module group, LogRequestDetails runs before the
            // module check. The request is therefore recorded even when the module is missing and
            // nothing is done.
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // StartRequestTaskJob and StartTaskRequestJob below are separate commands with
            // separate handlers, both behind the same gate.
            StartRequestTaskJob(request);
         }
         else if (request.Command == Command.VMwareTaskRequest)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            StartTaskRequestJob(request);
         }
         else if (request.Command == Command.VMwareVirtualMachineSnapshots)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareVirtualMachineSnapshots(request);
         }
         else if (request.Command == Command.VMwareVirtualMachineSnapshot)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareVirtualMachineSnapshot(request);
         }
         else if (request.Command == Command.VMwareCreateSnapshot)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // Creating a snapshot is logged before the module gate, matching the other changes in
            // this group.
            CreateVMwareSnapshot(request);
         }
         else if (request.Command == Command.VMwareListRequest)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            StartListRequestJob(request);
         }
         else if (request.Command == Command.VMwareDispatchRequest)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            StartDispatchRequestJob(request);
         }
         else if (request.Command == Command.VMwareEvents)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareEvents(request);
         }
         else if (request.Command == Command.VMwareAlarms)
         {
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendVMwareAlarms(request);
         }
         else if (request.Command == Command.VMwareAcknowledgeAlarm)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.VMware))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // Acknowledging an alarm is the last state-changing command in this module group and
            // follows the log-then-gate order.
            AcknowledgeVMwareAlarm(request);
         }
         else if (request.Command == Command.RunService)
         {
            LogRequestDetails(request, null);
            // RunService takes nothing from the request apart from the log entry.
            RunService();
         }
         else if (request.Command == Command.PluginCommand)
         {
            LogRequestDetails(request, null);
            // Plugin commands and page commands are logged; page and input requests are not.
            HandlePluginCommand(request);
         }
         else if (request.Command == Command.PluginPageCommand)
         {
            LogRequestDetails(request, null);
            HandlePluginPageCommand(request);
         }
         else if (request.Command == Command.PluginPage)
         {
            HandlePluginPageRequest(request);
         }
         else if (request.Command == Command.PluginTextBoxInput)
         {
            // Six plugin input commands share HandlePluginInputRequest and differ only in the
            // PluginItemType passed: TextBox, Password, Number, CheckBox, DropDown or Date.
            HandlePluginInputRequest(request, PluginItemType.TextBox);
         }
         else if (request.Command == Command.PluginPasswordInput)
         {
            HandlePluginInputRequest(request, PluginItemType.Password);
         }
         else if (request.Command == Command.PluginNumberInput)
         {
            HandlePluginInputRequest(request, PluginItemType.Number);
         }
         else if (request.Command == Command.PluginCheckBoxInput)
         {
            HandlePluginInputRequest(request, PluginItemType.CheckBox);
         }
         else if (request.Command == Command.PluginDropDownInput)
         {
            HandlePluginInputRequest(request, PluginItemType.DropDown);
         }
         else if (request.Command == Command.PluginDateInput)
         {
            HandlePluginInputRequest(request, PluginItemType.Date);
         }
         else if (request.Command == Command.EnableMaintenance)
         {
            LogRequestDetails(request, null);
            // Maintenance mode is switched by writing RuntimeSettings.MaintenanceMode directly,
            // with no method call and nothing read from the request's arguments.
            RuntimeSettings.MaintenanceMode = true;
         }
         else if (request.Command == Command.DisableMaintenance)
         {
            LogRequestDetails(request, null);
            RuntimeSettings.MaintenanceMode = false;
         }
         else if (request.Command == Command.EnableDebugLog)
         {
            LogRequestDetails(request, null);
            // Debug logging is switched through one method, with true to enable and false to
            // disable, and the request is passed along.
            ToggleDebugLogging(request, true);
         }
         else if (request.Command == Command.DisableDebugLog)
         {
            LogRequestDetails(request, null);
            ToggleDebugLogging(request, false);
         }
         else if (request.Command == Command.SqlServerInfo)
         {
            // Every branch in this database module group checks IsServerModuleInstalled and uses
            // the same missing-module message as the other module groups.
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerInfoRequest(request);
         }
         else if (request.Command == Command.SqlServerDatabases)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerDatabasesRequest(request);
         }
         else if (request.Command == Command.SqlServerTables)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerTablesRequest(request);
         }
         else if (request.Command == Command.SqlServerLog)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerLogRequest(request);
         }
         else if (request.Command == Command.SqlServerQuery)
         {
            LogRequestDetails(request, null);
            // The query command is logged before its module check; the read-only info, database,
            // table and log requests are not logged at all.
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerQueryRequest(request);
         }
         else if (request.Command == Command.SqlServerQueryResult)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // The query result command calls the same HandleSqlServerQueryRequest as the query
            // command, but without LogRequestDetails.
            HandleSqlServerQueryRequest(request);
         }
         else if (request.Command == Command.SqlServerAgentInfo)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerAgentInfoRequest(request);
         }
         else if (request.Command == Command.SqlServerAgentJobInfo)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerAgentJobInfoRequest(request);
         }
         else if (request.Command == Command.RunSqlServerAgentJob)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // Running and stopping an agent job, and adding or deleting a bookmark, are logged
            // before the module gate, in the same log-then-gate order used by the other
            // state-changing commands.
            HandleRunSqlServerAgentJobRequest(request);
         }
         else if (request.Command == Command.StopSqlServerAgentJob)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleStopSqlServerAgentJobRequest(request);
         }
         else if (request.Command == Command.SqlServerAgentLog)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerAgentLogRequest(request);
         }
         else if (request.Command == Command.SqlServerAgentJobHistory)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerAgentJobHistoryRequest(request);
         }
         else if (request.Command == Command.SqlServerQueryBookmarks)
         {
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleSqlServerQueryBookmarksRequest(request);
         }
         else if (request.Command == Command.AddSqlServerQueryBookmark)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleAddSqlServerQueryBookmarkRequest(request);
         }
         else if (request.Command == Command.DeleteSqlServerQueryBookmark)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.SQLServer))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleDeleteSqlServerQueryBookmarkRequest(request);
         }
         else if (request.Command == Command.StartComputerStatistics)
         {
            LogRequestDetails(request, null);
            // Starting statistics collection and sending statistics are logged and each gets the
            // full request.
            StartComputerStatisticsCollection(request);
         }
         else if (request.Command == Command.SendStatistics)
         {
            LogRequestDetails(request, null);
            SendStatistics(request);
         }
         else if (request.Command == Command.RefreshGroupPolicy)
         {
            LogRequestDetails(request, null);
            // RefreshGroupPolicy receives false and nothing from the request.
            RefreshGroupPolicy(false);
         }
         else if (request.Command == Command.UserChats)
         {
            // The chat branches refresh chat lists, forward a message or end a session without
            // logging.
            RefreshUserChats(request);
         }
         else if (request.Command == Command.UserChat)
         {
            RefreshUserChat(request);
         }
         else if (request.Command == Command.ChatMessage)
         {
            ForwardChatMessage(request);
         }
         else if (request.Command == Command.EndChat)
         {
            EndChatSession(request);
         }
         else if (request.Command == Command.PingResponses)
         {
            RefreshPingResponses(request);
         }
         else if (request.Command == Command.PingResponseHistory)
         {
            RefreshPingResponseHistory(request);
         }
         else if (request.Command == Command.SslCertificates)
         {
            RefreshSslCertificates(request);
         }
         else if (request.Command == Command.XenServerHosts)
         {
            LogRequestDetails(request, null);
            // Every hypervisor host and VM branch in this group is logged, including the plain
            // read requests, unlike most other read-only branches in this chain.
            SendXenServerHosts(request);
         }
         else if (request.Command == Command.XenServerVMs)
         {
            LogRequestDetails(request, null);
            SendXenServerVMs(request);
         }
         else if (request.Command == Command.XenServerHostDetails)
         {
            LogRequestDetails(request, null);
            SendXenServerHostDetails(request);
         }
         else if (request.Command == Command.XenServerVMDetails)
         {
            LogRequestDetails(request, null);
            SendXenServerVMDetails(request);
         }
         else if (request.Command == Command.XenServerHostCommand)
         {
            LogRequestDetails(request, null);
            ExecuteXenServerHostCommand(request);
         }
         else if (request.Command == Command.XenServerVMCommand)
         {
            LogRequestDetails(request, null);
            ExecuteXenServerVMCommand(request);
         }
         else if (request.Command == Command.XenServerVMSnapshots)
         {
            LogRequestDetails(request, null);
            SendXenServerVMSnapshots(request);
         }
         else if (request.Command == Command.XenServerCreateSnapshot)
         {
            LogRequestDetails(request, null);
            CreateXenServerSnapshot(request);
         }
         else if (request.Command == Command.XenServerRevertSnapshot)
         {
            LogRequestDetails(request, null);
            RevertXenServerSnapshot(request);
         }
         else if (request.Command == Command.WebUrls)
         {
            // Web URL and URL response history refreshes take the full request and are not logged.
            RefreshWebUrls(request);
         }
         else if (request.Command == Command.UrlResponseHistory)
         {
            RefreshUrlResponseHistory(request);
         }
         else if (request.Command == Command.RemoteDesktopAgents)
         {
            // When remote desktop is disabled, the agents request is dropped with no log entry,
            // reply or error code.
            if (RuntimeSettings.GetEnableRemoteDesktop())
            {
               HandleRemoteDesktopAgents(request);
            }
         }
         else if (request.Command == Command.RemoteControl || request.Command == Command.RemoteControlV2)
         {
            if (!RuntimeSettings.GetEnableRemoteDesktop())
            {
               // Remote control passes three gates in order: the remote desktop setting, then
               // RuntimeSettings.RemoteControlDisabled, then the module check. The first two are
               // reported through HandleErrorCode with ErrorCode.RemoteControlDisabled and an
               // Exception that is built but not thrown. That Exception carries the command name
               // and the setting's value.
               HandleErrorCode(ErrorCode.RemoteControlDisabled, new Exception(string.Format(StringResolver.GetString(-3896186), Request.GetCommandString(request.Command), RuntimeSettings.EnableRemoteDesktop)));
            }
            else if (RuntimeSettings.RemoteControlDisabled)
            {
               // The value placed in the message here is RemoteControlDisabled itself, which is
               // always true in this branch.
               HandleErrorCode(ErrorCode.RemoteControlDisabled, new Exception(string.Format(StringResolver.GetString(-3896219), Request.GetCommandString(request.Command), RuntimeSettings.RemoteControlDisabled)));
            }
            else
            {
               LogRequestDetails(request, null);
               // The request is logged before the module check, so a missing remote control module
               // still leaves a record of the attempt.
               if (!IsServerModuleInstalled(ServerModuleType.RemoteControlAgent))
               {
                  LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
                  return null;
               }

               // StartRemoteControl receives communicationServer, the raw Arguments, and a flag
               // that is true only for RemoteControlV2, so both versions share this one path.
               reportScheduler.StartRemoteControl(communicationServer, request.Arguments, request.Command == Command.RemoteControlV2);
            }
         }
         else if (request.Command == Command.RemoteControlConnected || request.Command == Command.RemoteControlDisconnected)
         {
            // These commands need no handling here.
         }
         else if (request.Command == Command.AzureSubscriptions)
         {
            // The cloud subscription and VM branches here run without a module check. Only the VM
            // command is logged.
            SendAzureSubscriptions(request);
         }
         else if (request.Command == Command.AzureSubscriptionOverview)
         {
            SendAzureSubscriptionOverview(request);
         }
         else if (request.Command == Command.AzureSubscriptionDetails)
         {
            SendAzureSubscriptionDetails(request);
         }
         else if (request.Command == Command.AzureVirtualMachineInstances)
         {
            SendAzureVirtualMachineInstances(request);
         }
         else if (request.Command == Command.AzureVirtualMachineInstanceDetails)
         {
            SendAzureVirtualMachineInstanceDetails(request);
         }
         else if (request.Command == Command.AzureVirtualMachineCommand)
         {
            LogRequestDetails(request, null);
            ExecuteAzureVirtualMachineCommand(request);
         }
         else if (request.Command == Command.AmazonRegions)
         {
            if (!IsServerModuleInstalled(ServerModuleType.Amazon))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // Each branch of this second cloud group checks its module first, and only the VM
            // command is logged, before the check.
            SendAmazonRegions(request);
         }
         else if (request.Command == Command.AmazonOverview)
         {
            if (!IsServerModuleInstalled(ServerModuleType.Amazon))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendAmazonOverview(request);
         }
         else if (request.Command == Command.AmazonVirtualMachineInstances)
         {
            if (!IsServerModuleInstalled(ServerModuleType.Amazon))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendAmazonVirtualMachineInstances(request);
         }
         else if (request.Command == Command.AmazonVirtualMachineInstanceDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.Amazon))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendAmazonVirtualMachineInstanceDetails(request);
         }
         else if (request.Command == Command.AmazonVirtualMachineCommand)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.Amazon))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            ExecuteAmazonVirtualMachineCommand(request);
         }
         else if (request.Command == Command.AmazonAlarms)
         {
            if (!IsServerModuleInstalled(ServerModuleType.Amazon))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendAmazonAlarms(request);
         }
         else if (request.Command == Command.AmazonAlarmDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.Amazon))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendAmazonAlarmDetails(request);
         }
         else if (request.Command == Command.SnmpAgents)
         {
            // The SNMP agent, agent variable and notification variable requests, and the security
            // report, are reads passed through unlogged.
            ReportSnmpAgents(request);
         }
         else if (request.Command == Command.SnmpAgentVariables)
         {
            ReportSnmpAgentVariables(request);
         }
         else if (request.Command == Command.SnmpNotificationVariables)
         {
            ReportSnmpNotificationVariables(request);
         }
         else if (request.Command == Command.Security)
         {
            ReportSecurity(request);
         }
         else if (request.Command == Command.WindowsBackupOverview)
         {
            ReportWindowsBackupOverview(request);
         }
         else if (request.Command == Command.WindowsBackupJobs)
         {
            ReportWindowsBackupJobs(request);
         }
         else if (request.Command == Command.StartWindowsBackup)
         {
            LogRequestDetails(request, null);
            // Starting a backup, disabling the firewall and enabling the firewall are logged
            // before they run.
            StartWindowsBackup(request);
         }
         else if (request.Command == Command.DisableFirewall)
         {
            LogRequestDetails(request, null);
            DisableFirewall(request);
         }
         else if (request.Command == Command.EnableFirewall)
         {
            LogRequestDetails(request, null);
            EnableFirewall(request);
         }
         else if (request.Command == Command.ComputerAssets)
         {
            // Asset refresh takes the full request and is not logged.
            RefreshComputerAssets(request);
         }
         else if (request.Command == Command.ScomOverview)
         {
            // In this operations-manager group, reads go through unlogged. Closing an alert,
            // queued requests, queued operations, starting a task and executing a task command are
            // logged.
            SendScomOverview(request);
         }
         else if (request.Command == Command.ScomAlerts)
         {
            SendScomAlerts(request);
         }
         else if (request.Command == Command.ScomCloseAlert)
         {
            LogRequestDetails(request, null);
            HandleScomCloseAlert(request);
         }
         else if (request.Command == Command.ScomSearch)
         {
            HandleScomSearch(request);
         }
         else if (request.Command == Command.ScomMonitoredObjectDetails)
         {
            SendScomMonitoredObjectDetails(request);
         }
         else if (request.Command == Command.ScomFavorites)
         {
            SendScomFavorites(request);
         }
         else if (request.Command == Command.ScomQueuedRequest)
         {
            LogRequestDetails(request, null);
            HandleScomQueuedRequest(request);
         }
         else if (request.Command == Command.ScomQueuedOperation)
         {
            LogRequestDetails(request, null);
            HandleScomQueuedOperation(request);
         }
         else if (request.Command == Command.ScomMonitoredObjectTasks)
         {
            SendScomMonitoredObjectTasks(request);
         }
         else if (request.Command == Command.ScomMonitoredObjectTaskDetails)
         {
            SendScomMonitoredObjectTaskDetails(request);
         }
         else if (request.Command == Command.ScomStartTask)
         {
            LogRequestDetails(request, null);
            HandleScomStartTask(request);
         }
         else if (request.Command == Command.ScomTaskResults)
         {
            HandleScomTaskResults(request);
         }
         else if (request.Command == Command.ScomTaskResultDetails)
         {
            HandleScomTaskResultDetails(request);
         }
         else if (request.Command == Command.ScomExecuteTaskCommand)
         {
            LogRequestDetails(request, null);
            HandleScomExecuteTaskCommand(request);
         }
         else if (request.Command == Command.ScomSearchTasks)
         {
            SendScomSearchedTasks(request);
         }
         else if (request.Command == Command.ScomLatestTaskResult)
         {
            HandleScomLatestTaskResult(request);
         }
         else if (request.Command == Command.SetAdUserExpiration)
         {
            LogRequestDetails(request, null);
            // Setting a directory user's expiration is logged, like the other directory changes
            // further up.
            SetAdUserExpiration(request);
         }
         else if (request.Command == Command.ReplicationStatuses)
         {
            HandleReplicationStatusesRequest(request);
         }
         else if (request.Command == Command.ReplicationCommand)
         {
            LogRequestDetails(request, null);
            // Replication statuses are a read, while a replication command is logged first.
            HandleReplicationCommand(request);
         }
         else if (request.Command == Command.ExchangeDatabases)
         {
            SendExchangeDatabases(request);
         }
         else if (request.Command == Command.ExchangeDatabase)
         {
            SendExchangeDatabase(request);
         }
         else if (request.Command == Command.ExchangeReplicationHealth)
         {
            SendExchangeReplicationHealth(request);
         }
         else if (request.Command == Command.ExchangeDatabaseCommand)
         {
            LogRequestDetails(request, null);
            // The database command and the transport limit, receive connector and send connector
            // commands are logged. Their listing and detail counterparts are not.
            ExecuteExchangeDatabaseCommand(request);
         }
         else if (request.Command == Command.ExchangeServerTransportLimits)
         {
            SendExchangeServerTransportLimits(request);
         }
         else if (request.Command == Command.ExchangeServerTransportLimitCommand)
         {
            LogRequestDetails(request, null);
            ExecuteServerTransportLimitCommand2(request);
         }
         else if (request.Command == Command.ExchangeReceiveConnectors)
         {
            SendReceiveConnectors(request);
         }
         else if (request.Command == Command.ExchangeReceiveConnector)
         {
            SendReceiveConnector(request);
         }
         else if (request.Command == Command.ExchangeReceiveConnectorCommand)
         {
            LogRequestDetails(request, null);
            ExecuteReceiveConnectorCommand2(request);
         }
         else if (request.Command == Command.ExchangeSendConnectors)
         {
            SendSendConnectors(request);
         }
         else if (request.Command == Command.ExchangeSendConnector)
         {
            SendSendConnector(request);
         }
         else if (request.Command == Command.ExchangeSendConnectorCommand)
         {
            LogRequestDetails(request, null);
            ExecuteSendConnectorCommand2(request);
         }
         else if (request.Command == Command.EraOverview)
         {
            // The endpoint security group uses the same module gate as the other groups for all
            // seven of its branches.
            if (!IsServerModuleInstalled(ServerModuleType.ERA))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleEraOverview(request);
         }
         else if (request.Command == Command.EraLicenseInfo)
         {
            if (!IsServerModuleInstalled(ServerModuleType.ERA))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleEraLicenseInfo(request);
         }
         else if (request.Command == Command.EraClients)
         {
            if (!IsServerModuleInstalled(ServerModuleType.ERA))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleEraClients(request);
         }
         else if (request.Command == Command.EraClientDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.ERA))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleEraClientDetails(request);
         }
         else if (request.Command == Command.EraClientCommand)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.ERA))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // The client command is logged before the gate, and whatever HandleEraClientAsync
            // returns is not observed here.
            HandleEraClientAsync(request);
         }
         else if (request.Command == Command.EraClientScans)
         {
            if (!IsServerModuleInstalled(ServerModuleType.ERA))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleEraClientScans(request);
         }
         else if (request.Command == Command.EraClientScanDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.ERA))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleEraClientScanDetails(request);
         }
         else if (request.Command == Command.Login)
         {
            // Login needs three things: a non-null SupportedFeatures with Login true, an enabled
            // login setting, and a displayed login setting. A null SupportedFeatures counts as
            // false through the ?? false. Failing any of them logs the request with the refusal
            // string and returns null.
            if (!((SupportedFeatures?.Login ?? false) && RuntimeSettings.GetEnableLogin() && RuntimeSettings.GetDisplayLogin()))
            {
               LogRequestDetails(request, StringResolver.GetString(-3895925));
               return null;
            }

            LogRequestDetails(request, null);
            // Only after the request is logged is the login provider module checked. Its absence
            // is reported with a different resolved template from the one used by the other module
            // gates.
            if (!IsServerModuleInstalled(ServerModuleType.LoginProvider))
            {
               LogMessage(string.Format(StringResolver.GetString(-3895513), Request.GetCommandString(request.Command)));
               return null;
            }

            HandleLoginRequest(request);
         }
         else if (request.Command == Command.StorageCraftOverview)
         {
            // Every branch of this backup product group is gated on its module, and only the task
            // command is logged before the check.
            if (!IsServerModuleInstalled(ServerModuleType.StorageCraft))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendStorageCraftOverview(request);
         }
         else if (request.Command == Command.StorageCraftBackupJobs)
         {
            if (!IsServerModuleInstalled(ServerModuleType.StorageCraft))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendStorageCraftBackupJobs(request);
         }
         else if (request.Command == Command.StorageCraftBackupJobDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.StorageCraft))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendStorageCraftBackupJobDetails(request);
         }
         else if (request.Command == Command.StorageCraftBackupHistory)
         {
            if (!IsServerModuleInstalled(ServerModuleType.StorageCraft))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendStorageCraftBackupHistory(request);
         }
         else if (request.Command == Command.StorageCraftTask)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.StorageCraft))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            StartStorageCraftTask(request);
         }
         else if (request.Command == Command.StorageCraftLicense)
         {
            if (!IsServerModuleInstalled(ServerModuleType.StorageCraft))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendStorageCraftLicense(request);
         }
         else if (request.Command == Command.WsusOverview)
         {
            // All update-server branches are gated on the same module. Synchronize, approve
            // update, task and approve updates are logged before the gate.
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusOverview(request);
         }
         else if (request.Command == Command.WsusSynchronizationInfo)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusSynchronizationInfo(request);
         }
         else if (request.Command == Command.WsusSynchronize)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            // The synchronize command calls SendWsusAsync, and like the other Async calls in this
            // chain its return value is not observed.
            SendWsusAsync(request);
         }
         else if (request.Command == Command.WsusSynchronizationHistory)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusSynchronizationHistory(request);
         }
         else if (request.Command == Command.WsusSynchronizationHistoryDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusSynchronizationHistoryDetails(request);
         }
         else if (request.Command == Command.WsusComputers)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusComputers(request);
         }
         else if (request.Command == Command.WsusSearchComputers)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusSearchComputers(request);
         }
         else if (request.Command == Command.WsusComputerDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusComputerDetails(request);
         }
         else if (request.Command == Command.WsusUpdates)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusUpdates(request);
         }
         else if (request.Command == Command.WsusSearchUpdates)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusSearchUpdates(request);
         }
         else if (request.Command == Command.WsusUpdateDetails)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusUpdateDetails(request);
         }
         else if (request.Command == Command.WsusComputerGroups)
         {
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusComputerGroups(request);
         }
         else if (request.Command == Command.WsusApproveUpdate)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            ApproveWsusUpdateAsync(request);
         }
         else if (request.Command == Command.WsusTask)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            SendWsusTaskAsync(request);
         }
         else if (request.Command == Command.WsusApproveUpdates)
         {
            LogRequestDetails(request, null);
            if (!IsServerModuleInstalled(ServerModuleType.WSUS))
            {
               LogMessage(string.Format(StringResolver.GetString(-3896280), Request.GetCommandString(request.Command)));
               return null;
            }

            ApproveWsusUpdatesAsync(request);
         }
         else if (request.Command == Command.ExecuteAutomationTask)
         {
            // Both automation task commands are dropped silently when
            // RuntimeSettings.EnableAutomation is false, with no log entry, reply or error code.
            if (!RuntimeSettings.EnableAutomation)
            {
               return null;
            }

            LogRequestDetails(request, null);
            ExecuteAutomationTask(request);
         }
         else if (request.Command == Command.RunAutomationTask)
         {
            if (!RuntimeSettings.EnableAutomation)
            {
               return null;
            }

            LogRequestDetails(request, null);
            // Running an automation task is logged after the gate passes, and
            // RunAutomationTaskAsync's result is not observed.
            RunAutomationTaskAsync(request);
         }
         else if (request.Command == Command.RefreshAutomation)
         {
            LogRequestDetails(request, null);
            // Refreshing automation is logged and runs regardless of EnableAutomation.
            StartAutomationRefresh(request);
         }
         else if (request.Command == Command.AdHocExecutions)
         {
            LogRequestDetails(request, null);
            SendAdHocExecutions(request);
         }
         else if (request.Command == Command.StartAdHocScript)
         {
            // Starting and stopping ad hoc scripts depend on GetDisplayScripts and return null
            // silently when it is false. Listing executions and fetching a result have no such
            // gate.
            if (!RuntimeSettings.GetDisplayScripts())
            {
               return null;
            }

            LogRequestDetails(request, null);
            StartAdHocScript(request);
         }
         else if (request.Command == Command.StopAdHocScript)
         {
            if (!RuntimeSettings.GetDisplayScripts())
            {
               return null;
            }

            LogRequestDetails(request, null);
            StopAdHocScript(request);
         }
         else if (request.Command == Command.AdHocExecutionResult)
         {
            LogRequestDetails(request, null);
            SendAdHocExecutionResult(request);
         }
         else if (request.Command == Command.StartAddon)
         {
            LogRequestDetails(request, null);
            // Add-on start and update hand the raw Arguments to AddonManager after logging.
            AddonManager.HandleStartCommand(request.Arguments);
         }
         else if (request.Command == Command.UpdateAddon)
         {
            LogRequestDetails(request, null);
            AddonManager.HandleUpdateCommand(request.Arguments);
         }
         else if (request.Command == Command.DiscoveryProbeStatusDetails)
         {
            LogRequestDetails(request, null);
            // Discovery status details, enabling and disabling discovery, and both start variants
            // are logged. The plain probe status push is not.
            PushDiscoveryProbeStatusDetails(request);
         }
         else if (request.Command == Command.EnableDiscovery)
         {
            LogRequestDetails(request, null);
            EnableDiscovery(request);
         }
         else if (request.Command == Command.DisableDiscovery)
         {
            LogRequestDetails(request, null);
            DisableDiscovery(request);
         }
         else if (request.Command == Command.StartDiscovery)
         {
            LogRequestDetails(request, null);
            StartDiscovery();
         }
         else if (request.Command == Command.StartDiscoveryInBackground)
         {
            LogRequestDetails(request, null);
            // The background variant calls StartDiscoveryAsync without observing its result.
            // StartDiscovery above is called synchronously.
            StartDiscoveryAsync();
         }
         else if (request.Command == Command.DiscoveryProbeStatus)
         {
            PushDiscoveryProbeStatus();
         }
         else if (request.Command == Command.AsyncRequest)
         {
            LogRequestDetails(request, null);
            HandleRequestAsync(request);
         }
         else if (request.Command == Command.BackgroundTask)
         {
            LogRequestDetails(request, null);
            RunBackgroundTask(request);
         }
         else if (request.Command == Command.DiscoveryProbeSettings)
         {
            // Probe settings and deployment requests need RuntimeSettings.DiscoveryEnabled. When
            // it is false, a formatted message names the command and nothing goes through
            // LogRequestDetails.
            if (!RuntimeSettings.DiscoveryEnabled)
            {
               LogMessage(string.Format(StringResolver.GetString(-3895469), Request.GetCommandString(request.Command)));
               return null;
            }

            LogRequestDetails(request, null);
            SendDiscoveryProbeSettings(request);
         }
         else if (request.Command == Command.DiscoveryCommand)
         {
            if (!RuntimeSettings.DiscoveryEnabled)
            {
               LogMessage(string.Format(StringResolver.GetString(-3895469), Request.GetCommandString(request.Command)));
               return null;
            }

            LogRequestDetails(request, null);
            ProcessDeploymentRequest(request);
         }
         else if (request.Command == Command.RandomDelayedAction)
         {
            LogRequestDetails(request, null);
            // Random delayed actions, authentication tokens, group names and remote control
            // commands are each logged and handed the full request.
            ScheduleRandomDelayedAction(request);
         }
         else if (request.Command == Command.AuthenticationToken)
         {
            LogRequestDetails(request, null);
            ApplyAuthenticationToken(request);
         }
         else if (request.Command == Command.SetGroupName)
         {
            LogRequestDetails(request, null);
            SetGroupName(request);
         }
         else if (request.Command == Command.RemoteControlCommand)
         {
            LogRequestDetails(request, null);
            HandleRemoteControlCommand(request);
         }
         else if (request.Command == Command.TrackableCommand)
         {
            // TrackableCommand calls CreateExclusion with the request and is not logged.
            CreateExclusion(request);
         }
         else if (request.Command == Command.TrackableCommandStatus)
         {
            // status starts null and becomes non-null only if Arguments parses as a Guid,
            // trackableCommandHandler is not null, and ReportStatus sets it. Arguments of "abc"
            // fail TryParse, so the branch ends with nothing sent.
            string status = null;
            Guid commandId;
            if (Guid.TryParse(request.Arguments, out commandId))
            {
               trackableCommandHandler?.ReportStatus(commandId, out status);
            }

            // A non-null status can only come from trackableCommandHandler, so the
            // UpdateCommandStatus call below is reached only when that handler exists.
            if (status != null)
            {
               // If userServer is null or ForwardCommand returns false, the ?? false makes the
               // test true. The command is then marked with false and a resolved message.
               // ForwardCommand takes status by reference.
               if (!(userServer?.ForwardCommand(commandId, request, ref status) ?? false))
               {
                  trackableCommandHandler.UpdateCommandStatus(commandId, false, StringResolver.GetString(-3895409));
               }
            }
         }
         else if (request.Command == Command.StartNetworkDiscovery)
         {
            LogRequestDetails(request, null);
            // Starting and stopping network discovery are logged. Refresh, probe status, probe
            // details and scans are not.
            StartNetworkDiscovery();
         }
         else if (request.Command == Command.StopNetworkDiscovery)
         {
            LogRequestDetails(request, null);
            StopNetworkDiscovery();
         }
         else if (request.Command == Command.RefreshNetwork)
         {
            RefreshNetworkDevices(request);
         }
         else if (request.Command == Command.NetworkProbeStatus)
         {
            PushNetworkProbeStatus(request);
         }
         else if (request.Command == Command.NetworkProbeStatusDetails)
         {
            PushNetworkProbeStatusDetails(request);
         }
         else if (request.Command == Command.ScanNetworkDevices)
         {
            ScanNetworkDevices(request);
         }
         else if (request.Command == Command.SupportedFeatures)
         {
            // Supported features are applied from the raw Arguments without logging.
            ApplySupportedFeatures(request.Arguments);
         }
         else if (request.Command == Command.SystemFields)
         {
            // System fields are sent without logging, like the other plain reads in this chain.
            SendSystemFields(request);
         }
         else if (request.Command == Command.RefreshAgentAddress)
         {
            LogRequestDetails(request, null);
            // agentAddressConfig is refreshed in place; apart from the log entry, nothing from the
            // request is used.
            agentAddressConfig.Refresh();
         }
         else if (request.Command == Command.InstallObveniaBackupAgent)
         {
            // The backup agent install takes the full request and is not logged here.
            InstallObveniaBackupAgent(request);
         }
         else if (request.Command == Command.AgentInstall)
         {
            // GetBackgroundCheckHost is called for each install request, and StartAgentInstall
            // receives the whole request.
            GetBackgroundCheckHost().StartAgentInstall(request);
         }
         else if (request.Command == Command.ClientRequest || request.Command == Command.ClientRequestV2)
         {
            // Both client request versions go to ProcessRequestAsync with the token from
            // GetCancellationToken. The call's result is not observed.
            ProcessRequestAsync(request, GetCancellationToken());
         }
         else if (request.Command == Command.SetComputerName)
         {
            LogRequestDetails(request, null);
            SetComputerName(request);
         }
         else if (request.Command == Command.HardDriveStatus)
         {
            // The hard drive status request sends through hardDriveHandler.Value without the
            // refresh done by the HardDrives branch above.
            hardDriveHandler.Value.SendStatus();
         }
         else if (request.Command == Command.PatchCommand)
         {
            LogRequestDetails(request, null);
            // Patch and policy commands, and the software, script, backup, antivirus and network
            // commands below, log first. Each then hands the raw Arguments to Execute on its own
            // handler's Value.
            patchHandler.Value.Execute(request.Arguments);
         }
         else if (request.Command == Command.PolicyCommand)
         {
            LogRequestDetails(request, null);
            policyHandler.Value.Execute(request.Arguments);
         }
         else if (IsAutomationCommand(request.Command))
         {
            // This test sits ahead of the software, script, backup, antivirus and network
            // branches. Any command that IsAutomationCommand accepts is routed to HandleRequest2
            // before those equality tests are tried.
            LogRequestDetails(request, null);
            HandleRequest2(request);
         }
         else if (request.Command == Command.SoftwareCommand)
         {
            LogRequestDetails(request, null);
            softwareHandler.Value.Execute(request.Arguments);
         }
         else if (request.Command == Command.ScriptCommand)
         {
            LogRequestDetails(request, null);
            scriptHandler.Value.Execute(request.Arguments);
         }
         else if (request.Command == Command.BackupCommand)
         {
            LogRequestDetails(request, null);
            backupHandler.Value.Execute(request.Arguments);
         }
         else if (request.Command == Command.AntivirusCommand)
         {
            LogRequestDetails(request, null);
            antivirusHandler.Value.Execute(request.Arguments);
         }
         else if (request.Command == Command.NetworkCommand)
         {
            LogRequestDetails(request, null);
            networkHandler.Value.Execute(request.Arguments);
         }
         else if (CommandHandler.TryGetHandler(lifetimeScope, request, out var handler))
         {
            // The TryGetHandler lookup in lifetimeScope is passed only after every explicit test
            // above has failed. A found handler receives the request and this service, and it is
            // not logged here.
            handler.Handle(request, this);
         }
         else if (request.Command == Command.DisableFipsCompliance)
         {
            LogRequestDetails(request, null);
            // The two compliance toggles below are reached only when TryGetHandler returned false.
            // The flag changes only if AgentCommunicationData exists; if fipsProxyHost is null,
            // only the flag changes.
            if (RuntimeSettings.AgentCommunicationData != null)
            {
               // The flag is cleared before the proxy host is stopped. Enabling below sets the
               // flag before starting the host.
               RuntimeSettings.AgentCommunicationData.IsFipsCompliantEnabled = false;
               fipsProxyHost?.Stop();
            }
         }
         else if (request.Command == Command.EnableFipsCompliance)
         {
            LogRequestDetails(request, null);
            if (RuntimeSettings.AgentCommunicationData != null)
            {
               RuntimeSettings.AgentCommunicationData.IsFipsCompliantEnabled = true;
               fipsProxyHost?.Start();
            }
         }
      }
      catch (Exception exception)
      {
         // The exception is logged, then reported as GeneralFailure, and is not rethrown, so the
         // caller gets null after any failure inside the try block.
         LogException(exception);
         HandleErrorCode(ErrorCode.GeneralFailure, exception);
      }

      // This is reached after any branch finishes without returning, and after the catch. Only the
      // Register branch returns anything other than null.
      return null;
   }

   #endregion
}
