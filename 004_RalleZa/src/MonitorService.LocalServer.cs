/*
 * The partial MonitorService starts and stops two local servers: a communication server whose
 * events are wired to handlers in this class, and a user-agent server that returns ad hoc script
 * results. Those handlers log, forward remote-control events to the report scheduler and module
 * updater, lock the machine when required, and route chat, reboot-prompt, Ctrl+Alt+Del and support
 * requests. Background threads start command tasks in all sessions on a loop, and boolean flags
 * stop each runner from overlapping itself. Configured plugins are loaded on a background thread,
 * later synced against RuntimeSettings.Plugins and reordered to match it, with notifications from
 * plugins, support requests and remote-control changes all going through ShouldNotify.
 */
using System;
using System.Threading;
using System.ServiceProcess;
using System.Collections.Generic;
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RD.Event.Data;
using RalleZa.Types.Unexpected.Collect;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.Login;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Common;
using RalleZa.Client;
using RalleZa.CommandHandlers.Communication;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Types.RebootPrompt;
using ComputerInfo = RalleZa.Client.ComputerInfo;
using RalleZa.Service.Configuration.RemoteControl;
using Autofac;
using AgentTypes = RalleZa.Types;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService
{
    /// <summary>
    /// Start local server
    /// </summary>
    private void StartServer()
    {
        // Failures while resolving or starting are logged, not rethrown, so execution always
        // reaches the line that clears serverStarting.
        try
        {
            // A non-null field means an earlier call already resolved and started the server, so a
            // repeat call only logs.
            if (communicationServer == null)
            {
                LogMessage("Resolving SysServer");
                // The server comes from the Autofac lifetime scope. Its handlers are attached
                // before Start, so events raised once it runs reach them.
                communicationServer = lifetimeScope.Resolve<IServer>();
                // StopServer detaches these same twelve handlers, so any handler added here must
                // also be removed there.
                communicationServer.OnRequestSupport += OnRequestSupport;
                communicationServer.OnSendChatMessage += OnSendChatMessage;
                communicationServer.OnSendCtrlAltDelete += OnSendCtrlAltDelete;
                communicationServer.OnRebootPromptActionSelected += OnRebootPromptActionSelected;
                communicationServer.OnRemoteControlAccessChange += OnRemoteControlAccessChange;
                communicationServer.OnReportErrors += ReportErrorMessage;
                communicationServer.OnUnexpected += OnUnexpected;
                communicationServer.OnRemoteControlReportEvent += OnRemoteControlReportEvent;
                communicationServer.OnRemoteControlConnectionSuccess += OnRemoteControlConnectionSuccess;
                communicationServer.OnUserAgentUnregistered += OnUserAgentUnregistered;
                communicationServer.OnUserAgentRegistered += OnUserAgentRegistered;
                communicationServer.OnSessionEnding += OnSessionEnding;
                communicationServer.Start();

                LogMessage("Local server started");

                // Command tasks run once on their own thread, so startup does not wait for them.
                // RunCommandTasks returns at once if another run is still in progress.
                new Thread(RunCommandTasks).Start();
            }
            else
            {
                LogMessage("Local server already started");
            }
        }
        catch (Exception exx)
        {
            LogMessage(exx.ToString());
        }

        // This runs on every path, including after a logged exception, so the starting flag never
        // stays set after a failed start.
        serverStarting = false;
    }

    /// <summary>
    /// Start local server for the user agent
    /// </summary>
    private void StartUserServer()
    {
        // This follows the same pattern as StartServer for the user-agent server, which has a
        // single event: script run results.
        try
        {
            if (userServer == null)
            {
                LogMessage("Resolving UserServer");
                userServer = lifetimeScope.Resolve<IUserServer>();
                userServer.OnSetRunScriptResultEvent += OnSetRunScriptResult;
                userServer.Start();
                LogMessage("User Local server started");

                new Thread(RunUserCommandTasks).Start();
            }
            else
            {
                LogMessage("Local server already started");
            }
        }
        catch (Exception exx)
        {
            LogMessage(exx.ToString());
        }

        // This is cleared on every path, because the catch above swallows exceptions.
        userServerStarting = false;
    }


    /// <summary>
    /// Ad hoc script results from the user server go to the current script runner. If
    /// GetAdHocScriptRunner yields null, the result is dropped without logging.
    /// </summary>
    private void OnSetRunScriptResult(AutomationAdHocExecutionResult e)
    {
        try
        {
            GetAdHocScriptRunner()?.SetRunScriptResult(e);
        }
        catch (Exception ex)
        {
            LogMessage("AgentService_OnSetResultEvent.ex = " + ex.Message);
        }
    }


    /// <summary>
    /// The report scheduler receives the ending session ID and RunCommandTasks as a delegate.
    /// Failures are logged with the exception message only.
    /// </summary>
    private void OnSessionEnding(int sessionId)
    {
        try
        {
            LogMessageAsError($"{StringResolver.GetString(-3890581)}: sessionId = {sessionId}");
            reportScheduler.OnSessionEnding(sessionId, RunCommandTasks);
        }
        catch (Exception ex)
        {
            LogMessage($"Failed to {StringResolver.GetString(-3890523)} for sessionId = {sessionId}: {ex.Message}");
        }
    }

    /// <summary>
    /// The newly registered agent goes to the report scheduler together with the communication
    /// server. The call is not awaited, so only exceptions thrown before it returns reach the
    /// catch.
    /// </summary>
    private void OnUserAgentRegistered(UserAgent agent)
    {
        try
        {
            LogMessageAsError($"Registered User Agent");
            reportScheduler.HandleUserAgentAsync(communicationServer, agent);
        }
        catch (Exception ex)
        {
            LogMessage("UserAgentRegistered: ex = " + ex.Message);
        }
    }

    /// <summary>
    /// When a user agent goes away, the session held for its machine name is released. The reboot
    /// prompt visibility is reset only if a prompt handler exists.
    /// </summary>
    private void OnUserAgentUnregistered(string machineName)
    {
        try
        {
            LogMessageAsError($"Unregistered User Agent");
            clientSessionRegistry.ReleaseSession(machineName);
            rebootPromptHandler?.ResetPromptVisibility();
        }
        catch (Exception ex)
        {
            LogMessage("UserAgentUnregistered: ex = " + ex.Message);
        }
    }

    /// <summary>
    /// The new state is stored and tray settings are pushed on every call. The disabled
    /// notification is sent only on a change from enabled to disabled. Example: previous false and
    /// new true notifies; previous true and new true does not; any new false does not.
    /// </summary>
    private void OnRemoteControlAccessChange(bool rcDisabled)
    {
        try
        {
            var orgDisabled = RuntimeSettings.RemoteControlDisabled;
            RuntimeSettings.RemoteControlDisabled = rcDisabled;
            PushTrayMenuSettings();
            if (orgDisabled != rcDisabled && rcDisabled)
            {
                // Notification sending is wrapped in ExecutionUtils.DoSafe, separately from the
                // settings update and tray push already done above.
                ExecutionUtils.DoSafe(() =>
                {
                    NotifyRemoteControlDisabled();
                });
            }
        }
        catch (Exception ex)
        {
            LogMessage("RemoteControlAccessDisabled: ex = " + ex.Message);
        }
    }

    /// <summary>
    /// Each priority config from settings yields one REMOTE_CONTROL_DISABLED notification. Configs
    /// whose identifier is suppressed are skipped. The rest use computer and group name as template
    /// arguments, with the same message as both title and body.
    /// </summary>
    private void NotifyRemoteControlDisabled()
    {
        var configs = RuntimeSettings.GetPrioritySendNotificationWhenUserDisablesRC();
        foreach (var c in configs)
        {
            var n = NotificationsHelpers.CreateNotification(NotificationType.REMOTE_CONTROL_DISABLED, c.NotificationPriority, c.Metadata);
            if (!GetInstance().IsNotificationSuppressed(n.Identifier))
            {
                var messageRD = new NotificationMessage(NotificationTemplate.REMOTE_DISABLED_AVERTISMENT_MESSAGE, new string[] {
                        RuntimeSettings.ComputerName,
                        RuntimeSettings.GroupName
                    });
                n.AddTitle(messageRD);
                n.AddMessage(messageRD);
                ShouldNotify(n, true);
            }
        }
    }

    /// <summary>
    /// Session tracking runs inside DoSafe before the event is reported through requestManager, so
    /// the report is still attempted after a tracking failure.
    /// </summary>
    private void ForwardRemoteControlEvent(ReportEventRequest reportEventRequest)
    {
        ExecutionUtils.DoSafe(() =>
        {
            TrackRemoteControlSession(reportEventRequest);
        });

        requestManager.ReportRemoteControlEvent(reportEventRequest);
    }

    /// <summary>
    /// Connected and user-view-started events add the session, keyed by identifier and client
    /// information. Disconnected and user-view-ended events revoke it. All other event types leave
    /// the session set unchanged.
    /// </summary>
    private void TrackRemoteControlSession(ReportEventRequest reportEventRequest)
    {
        if (reportEventRequest.LogType == ReportEventType.CONNECTED || reportEventRequest.LogType == ReportEventType.USER_VIEW_STARTED)
        {
            // Add session
            remoteControlSessions.AddSession(reportEventRequest.SessionIdentifier, reportEventRequest.ClientInformation);
        }
        else if (reportEventRequest.LogType == ReportEventType.DISCONNECTED || reportEventRequest.LogType == ReportEventType.USER_VIEW_ENDED)
        {
            // Remove session
            remoteControlSessions.RevokeSession(reportEventRequest.SessionIdentifier, reportEventRequest.ClientInformation);
        }
    }

    /// <summary>
    /// Every event is first passed to moduleUpdater.ReportEventAsync. Only USER_VIEW_ENDED and
    /// DISCONNECTED get further handling below; other types stop after that call.
    /// </summary>
    private void OnRemoteControlReportEvent(string machineName, ReportEventRequest reportEventRequest)
    {
        moduleUpdater.ReportEventAsync(reportEventRequest);

        switch (reportEventRequest.LogType)
        {
            case ReportEventType.USER_VIEW_ENDED:
                LogMessageAsError(StringResolver.GetString(-3887803) + reportEventRequest.SessionIdentifier);
                // The audit log of a view-ended event is read as EndSession. The machine is locked
                // only if the session was not ended by a disconnect click, no remote-control
                // connections remain active, and the auto-lock setting is on.
                var endSession = (EndSession)reportEventRequest.AuditLog;
                if (!endSession.TerminatedByDisconnectClick && endSession.NoActiveRcConnections && RuntimeSettings.GetRemoteDesktopSessionAutoLock())
                {
                    communicationServer.Lock(machineName);
                }
                // Unlike DISCONNECTED, this case also releases the machine's client session before
                // informing the scheduler.
                clientSessionRegistry.ReleaseSession(machineName);
                reportScheduler.OnRemoteSessionEnded(reportEventRequest.SessionIdentifier);
                break;
            case ReportEventType.DISCONNECTED:
                LogMessageAsError(StringResolver.GetString(-3887718) + reportEventRequest.SessionIdentifier);
                reportScheduler.OnRemoteSessionEnded(reportEventRequest.SessionIdentifier);
                break;
        }
    }


    /// <summary>
    /// The connection result is logged and then passed unchanged to the report scheduler.
    /// </summary>
    private void OnRemoteControlConnectionSuccess(string machine, int sessionId, bool complete)
    {
        LogMessageAsError(StringResolver.GetString(-3887617) + machine);
        reportScheduler.OnRemoteControlConnectionSuccess(machine, sessionId, complete);
    }

    /// <summary>
    /// Unexpected events are added to the singleton reporter. The return value is the reporter's
    /// active state, or true when GetInstance returns null; in that case AddEntry is skipped.
    /// </summary>
    private bool OnUnexpected(string _, EventEntry entry)
    {
        UnexpectedEventReporter reporter = UnexpectedEventReporter.GetInstance();
        reporter?.AddEntry(entry);
        return reporter?.IsActive() ?? true;
    }

    /// <summary>
    /// SASManager sends the secure attention sequence. Failures are logged and not passed back to
    /// the server.
    /// </summary>
    private void OnSendCtrlAltDelete()
    {
        try
        {
            SASManager.SendCtrlAltDel();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// The chat manager's result is returned to the communication server as the handler's answer.
    /// </summary>
    private bool OnSendChatMessage(string fromMachine, string fromName)
    {
        return userChatManager.AddUserAgentMessage(fromMachine, fromName);
    }

    /// <summary>
    /// The sending machine is not used. With no reboot prompt handler, the selected action is
    /// ignored.
    /// </summary>
    private void OnRebootPromptActionSelected(string fromMachine, RebootPromptSelectedAction action)
    {
        rebootPromptHandler?.HandlePromptAction(action);
    }

    /// <summary>
    /// The support request becomes a USER_SUPPORT_REQUEST notification with the request's own
    /// priority. The method returns ShouldNotify's answer, or false if anything throws.
    /// </summary>
    private bool OnRequestSupport(string machine, SupportRequestNotification request)
    {
        try
        {
            // A null machine is logged as an empty string but is still passed as-is into the
            // template arguments below.
            LogMessage($"LocalServer.UserRequestSupport machineName:{(machine == null ? "" : machine)}");

            var message = request.RequestMessage;
            // The title text is capped at 150 characters: a 200-character message keeps its first
            // 147 characters plus "...", which makes 150. A message of exactly 150 characters is
            // kept whole. A null RequestMessage throws here, which ends in the catch and returns
            // false.
            if (message.Length > 150)
            {
                message = message.Substring(0, 147) + "...";
            }
            var n = new AgentTypes.Notification(
                NotificationType.USER_SUPPORT_REQUEST, request.RequestPriority);

            var fullUsername = $"{request.FirstName} {request.LastName}";
            var email = request.Email;
            // A blank or whitespace-only phone becomes "N/A"; the email is passed as given.
            var phone = string.IsNullOrWhiteSpace(request.Phone) ? "N/A" : request.Phone;
            // Title and body use the same template and the same seven arguments in the same order.
            // The only difference is that the title carries the shortened message and the body the
            // full request text.
            n.AddTitle(new NotificationMessage(NotificationTemplate.USER_REQUEST_SUPPORT_TICKET_MESSAGE, new string[] {
                message,
                machine,
                RuntimeSettings.ComputerName,
                RuntimeSettings.GroupName,
                fullUsername,
                email,
                phone
            }));
            n.AddMessage(new NotificationMessage(NotificationTemplate.USER_REQUEST_SUPPORT_TICKET_MESSAGE, new string[] {
                request.RequestMessage,
                machine,
                RuntimeSettings.ComputerName,
                RuntimeSettings.GroupName,
                fullUsername,
                email,
                phone
            }));

            n.FillParameters(request);

            var accepted = ShouldNotify(n, true);

            return accepted;
        }
        catch (Exception exx)
        {
            LogException(exx);
            return false;
        }
    }

    /// <summary>
    /// Stop local server
    /// </summary>
    private void StopServer()
    {
        // Shutdown first aborts commandThread if one is set. Any exception from that is swallowed,
        // so stopping the server still proceeds.
        try
        {
            if (commandThread != null)
            {
                commandThread.Abort();
            }
        }
        catch { }

        if (communicationServer != null)
        {
            try
            {
                // When clients are connected, they are told to stop and the method sleeps 700 ms
                // before stopping the server. With zero clients there is no wait.
                var clients = communicationServer.ClientsCount;
                if (clients > 0)
                {
                    LogMessage("Stopping clients on LocalServer, clients count: " + clients.ToString() + "...");
                    communicationServer.StopAllClients();

                    // wait 
                    Thread.Sleep(700);
                }

                LogMessage("Stopping LocalServer...");
                communicationServer.Stop();

                // These handlers are detached after Stop and match the list attached in
                // StartServer.
                communicationServer.OnRequestSupport -= OnRequestSupport;
                communicationServer.OnSendChatMessage -= OnSendChatMessage;
                communicationServer.OnSendCtrlAltDelete -= OnSendCtrlAltDelete;
                communicationServer.OnRebootPromptActionSelected -= OnRebootPromptActionSelected;
                communicationServer.OnRemoteControlAccessChange -= OnRemoteControlAccessChange;
                communicationServer.OnReportErrors -= ReportErrorMessage;
                communicationServer.OnUnexpected -= OnUnexpected;
                communicationServer.OnRemoteControlReportEvent -= OnRemoteControlReportEvent;
                communicationServer.OnRemoteControlConnectionSuccess -= OnRemoteControlConnectionSuccess;
                communicationServer.OnUserAgentUnregistered -= OnUserAgentUnregistered;
                communicationServer.OnUserAgentRegistered -= OnUserAgentRegistered;
                communicationServer.OnSessionEnding -= OnSessionEnding;

                ((IDisposable)communicationServer).Dispose();
                // Clearing the field lets a later StartServer resolve a fresh server. If any
                // earlier step throws, the field keeps the old instance and the exception is
                // logged.
                communicationServer = null;

                LogMessage("LocalServer stopped");
            }
            catch (Exception exx)
            {
                LogException(exx);
            }
        }
    }

    /// <summary>
    /// Stop local user server
    /// </summary>
    private void StopUserServer()
    {
        // This follows the same steps as StopServer, aborting listenerThread first and then
        // stopping, unhooking and disposing the user server.
        try
        {
            if (listenerThread != null)
            {
                listenerThread.Abort();
            }
        }
        catch { }

        if (userServer != null)
        {
            try
            {
                int clients = userServer.ClientsCount;
                if (clients > 0)
                {
                    LogMessage("Stopping clients on LocalServer of User, clients count: " + clients.ToString() + "...");
                    userServer.StopAllClients();

                    // wait 
                    Thread.Sleep(700);
                }

                LogMessage("Stopping LocalServer of User...");
                userServer.Stop();

                userServer.OnSetRunScriptResultEvent -= OnSetRunScriptResult;

                ((IDisposable)userServer).Dispose();
                // Clearing the field lets StartUserServer create a new instance. A failure above
                // leaves the old reference in place.
                userServer = null;

                LogMessage("LocalServer of User stopped");
            }
            catch (Exception exx)
            {
                LogException(exx);
            }
        }
    }


    /// <summary>
    /// The commandTasksRunning flag makes a call that arrives during a run return immediately. The
    /// finally block clears the flag even when the run throws. Callers include the start thread,
    /// the user-session loop and the session-ending callback.
    /// </summary>
    private void RunCommandTasks()
    {
        if (commandTasksRunning)
            return;

        commandTasksRunning = true;

        try
        {
            Action<string> trace = LogMessage;
            // Command tasks are started in every session, with LogMessage passed as the trace
            // callback.
            ActionFactory.StartCommandTasksInAllSessions(trace);
        }
        catch (Exception exx)
        {
            LogException(exx);
        }
        finally
        {
            commandTasksRunning = false;
        }
    }

    /// <summary>
    /// This is the user-server counterpart of RunCommandTasks, with its own guard flag. It is
    /// called from StartUserServer and from the remote desktop loop every 30 seconds.
    /// </summary>
    private void RunUserCommandTasks()
    {
        if (userCommandTasksRunning)
            return;

        userCommandTasksRunning = true;

        try
        {
            Action<string> trace = LogMessage;
            ActionFactory.StartCommandUserTasksInAllSessions(trace);
        }
        catch (Exception exx)
        {
            LogException(exx);
        }
        finally
        {
            userCommandTasksRunning = false;
        }
    }

    /// <summary>
    /// This returns early when cancelled. Otherwise, DisableUserSessionTask decides whether the
    /// user-session loop is started or stopped.
    /// </summary>
    private void ManageUserSessionTask()
    {
        if (IsCancelled())
            return;

        try
        {
            bool process = !RuntimeSettings.DisableUserSessionTask;

            if (process)
            {
                running = true;

                // A new thread is created when none exists or the old one was aborted or stopped.
                // An unstarted thread is simply started. A thread that is still running is left
                // alone.
                if (userSessionThread == null ||
                    userSessionThread.ThreadState == ThreadState.Aborted ||
                    userSessionThread.ThreadState == ThreadState.Stopped)
                {
                    LogMessage("Starting UserTaskExecutor background checker");
                    userSessionThread = new Thread(() =>
                    {

                        try
                        {
                            // Each pass runs RunCommandTasks, then sleeps 60000 ms (1 minute) if
                            // remote desktop is enabled or 300000 ms (5 minutes) otherwise. The
                            // running flag is checked only after each sleep. An abort from the
                            // stop paths is caught and ignored.
                            while (running)
                            {
                                RunCommandTasks();
                                var rdEnabled = RuntimeSettings.GetEnableRemoteDesktop();
                                Thread.Sleep(rdEnabled ? 60000 : 300000);
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            // ignore
                        }
                        catch (Exception exx)
                        {
                            LogException(exx);
                        }
                    });

                    userSessionThread.Name = "UserTaskExecutor background checker";
                    userSessionThread.Start();

                    LogMessage("Started UserTaskExecutor background checker");
                }
                else if (userSessionThread.ThreadState == ThreadState.Unstarted)
                {
                    LogMessage("Starting UserTaskExecutor background checker");

                    userSessionThread.Start();

                    LogMessage("Started UserTaskExecutor background checker");
                }
            }
            else
            {
                // When the task is disabled, the flag is cleared and any existing thread is
                // aborted and dropped, whatever its state.
                running = false;

                // Check thread exists
                if (userSessionThread != null)
                {
                    LogMessage("Stopping UserTaskExecutor background checker");
                    userSessionThread.Abort();
                    userSessionThread = null;
                    LogMessage("Stopped UserTaskExecutor background checker");
                }
            }
        }
        catch (Exception exx)
        {
            LogException(exx);
        }
    }

    /// <summary>
    /// This does nothing unless featureGate reports support and the service is not cancelled.
    /// refreshOnSession is set before the loop thread is created or started, so the loop's first
    /// check passes.
    /// </summary>
    private void ManageRemoteDesktopTask()
    {
        if (!featureGate.IsSupported())
            return;

        if (IsCancelled())
            return;

        try
        {
            refreshOnSession = true;

            // This uses the same decision as the user-session thread: create a new thread when
            // missing, aborted or stopped; start an unstarted one; leave a running one alone.
            if (remoteDesktopThread == null ||
                remoteDesktopThread.ThreadState == ThreadState.Aborted ||
                remoteDesktopThread.ThreadState == ThreadState.Stopped)
            {
                LogMessage("Starting CloudUserTaskExecutor background checker");

                remoteDesktopThread = new Thread(RunRemoteDesktopLoop);
                remoteDesktopThread.Name = "CloudUserTaskExecutor background checker";
                remoteDesktopThread.Start();

                LogMessage("Started CloudUserTaskExecutor background checker");
            }
            else if (remoteDesktopThread.ThreadState == ThreadState.Unstarted)
            {
                LogMessage("Starting CloudUserTaskExecutor background checker");

                remoteDesktopThread.Start();

                LogMessage(StringResolver.GetString(-3887498));
            }
        }
        catch (Exception exx)
        {
            LogException(exx);
        }
    }


    /// <summary>
    /// The running flag is always cleared. The thread is aborted and dropped only when Running or
    /// WaitSleepJoin. A thread in another state keeps its reference, and ManageUserSessionTask
    /// later replaces it if stopped or aborted, or starts it if unstarted.
    /// </summary>
    private void StopUserSessionTask()
    {
        try
        {
            running = false;

            // Check thread exists
            if (userSessionThread != null)
            {
                if (userSessionThread.ThreadState == ThreadState.Running ||
                    userSessionThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    userSessionThread.Abort();
                    userSessionThread = null;
                }
            }
        }
        catch (Exception exx)
        {
            LogException(exx);
        }
    }

    /// <summary>
    /// This mirrors StopUserSessionTask for the remote desktop thread, using refreshOnSession as
    /// the loop flag.
    /// </summary>
    private void StopRemoteDesktopTask()
    {
        try
        {
            refreshOnSession = false;

            // Check thread exists
            if (remoteDesktopThread != null)
            {
                if (remoteDesktopThread.ThreadState == ThreadState.Running ||
                    remoteDesktopThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    remoteDesktopThread.Abort();
                    remoteDesktopThread = null;
                }
            }
        }
        catch (Exception exx)
        {
            LogException(exx);
        }
    }


    /// <summary>
    /// This calls RunUserCommandTasks every 30 seconds while refreshOnSession is true. Clearing the
    /// flag ends the loop after the current sleep, and an abort is swallowed.
    /// </summary>
    private void RunRemoteDesktopLoop()
    {
        try
        {
            while (refreshOnSession)
            {
                RunUserCommandTasks();
                System.Threading.Thread.Sleep(30 * 1000); // every 30 secs
            }
        }
        catch (ThreadAbortException)
        {
            // ignore
        }
        catch (Exception exx)
        {
            LogException(exx);
        }
    }

    /// <summary>
    /// SyncPlugins runs on the caller's thread first. A below-normal-priority thread then calls
    /// PluginDataCheck on each non-null plugin under the clientPlugins lock. One plugin's exception
    /// is logged, and the loop continues with the next plugin.
    /// </summary>
    private void RunPluginChecks()
    {
        if (pluginCheckRunning)
            return;

        SyncPlugins();

        new Thread(() =>
        {
            // The flag is checked again inside the thread, because another check may have started
            // between the outer test and this thread running.
            if (pluginCheckRunning)
                return;
            pluginCheckRunning = true;
            try
            {
                lock (clientPlugins)
                {
                    foreach (var p in clientPlugins)
                    {
                        if (p != null)
                        {
                            try
                            {
                                p.PluginDataCheck();
                            }
                            catch (Exception ex)
                            {
                                LogMessage(StringResolver.GetString(-3887389) + p.GetPluginName() + " plugin exx = " + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                LogMessage(StringResolver.GetString(-3888879) + exx.ToString());
            }
            finally
            {
                pluginCheckRunning = false;
            }
        })
        {
            Priority = ThreadPriority.BelowNormal
        }.Start();
    }


    /// <summary>
    /// Every configured plugin is loaded on a below-normal-priority thread, counting successes and
    /// failures. Example: two loaded and one refused logs "2 plugins loaded, 1 excluded from load",
    /// while one loaded gives "1 plugin loaded".
    /// </summary>
    private void LoadPluginsAsync()
    {
        if (pluginLoadRunning)
            return;

        new Thread(() =>
        {
            if (pluginLoadRunning)
                return;
            pluginLoadRunning = true;
            try
            {
                List<AgentTypes.PluginInfo> extn = RuntimeSettings.Plugins;
                int loadedOK = 0;
                int loadedError = 0;
                // An empty plugin list logs nothing, but the finally block still sets isRunningA.
                if (extn.Count > 0)
                {
                    LogMessage("Going to load the plugins...");
                    foreach (var pluginInfo in extn)
                    {
                        if (LoadPluginFromInfo(pluginInfo))
                        {
                            loadedOK++;
                        }
                        else
                        {
                            loadedError++;
                        }
                    }
                    LogMessage(loadedOK.ToString() + " plugin" + (loadedOK == 1 ? string.Empty : "s") + " loaded, " + loadedError.ToString() + " excluded from load");
                }
            }
            catch (Exception exx)
            {
                LogException(exx);
            }
            finally
            {
                pluginLoadRunning = false;
                // isRunningA is set only after this first load pass finishes, whether it succeeded
                // or not. Until then, SyncPlugins returns early.
                isRunningA = true;
            }
        })
        {
            Priority = ThreadPriority.BelowNormal
        }.Start();
    }


    /// <summary>
    /// After the initial load, this makes the plugin set match RuntimeSettings.Plugins. It loads
    /// entries not yet loaded, unloads loaded plugins no longer configured, and then reorders
    /// clientPlugins to follow settings order.
    /// </summary>
    private void SyncPlugins()
    {
        if (!isRunningA)
        {
            LogMessage($"Skip LoadPlugin because they do not exist");
            return;
        }

        List<AgentTypes.PluginInfo> extn = RuntimeSettings.Plugins;
        var loadedPluginBeforeTimeChange = new List<string>();

        lock (clientPlugins)
        {
            foreach (var p in clientPlugins)
            {
                if (p != null)
                {
                    loadedPluginBeforeTimeChange.Add(p.GetType().FullName);
                }
            }
        }

        // These are configured entries whose class name matches no loaded plugin; they are loaded
        // further down.
        var unloadPlugin = new List<AgentTypes.PluginInfo>();
        //check for new plugin
        foreach (var pluginInfo in extn)
        {
            if (!IsPluginLoaded(pluginInfo))
            {
                unloadPlugin.Add(pluginInfo);
            }
        }

        // These are loaded plugins whose full type name equals no configured ClassName; they are
        // unloaded further down.
        var unloadPluginLoaded = new List<ClientPlugin>();
        lock (clientPlugins)
        {
            //check for loaded plugin that no longer on the list
            foreach (var lp in clientPlugins)
            {
                var found = false;
                foreach (var pluginInfo in extn)
                {
                    if (pluginInfo.ClassName == lp.GetType().FullName)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    unloadPluginLoaded.Add(lp);
                }
            }
        }

        // Loads happen before unloads. LoadPluginFromInfo appends each new plugin to the end of
        // clientPlugins, which is why the order check below is needed.
        foreach (var plug in unloadPlugin)
        {
            LoadPluginFromInfo(plug);
        }

        foreach (var plug in unloadPluginLoaded)
        {
            UnloadPlugin(plug);
        }

        // This collects the configured entries that are now loaded, kept in settings order.
        var loadedPluginCurrent = new List<AgentTypes.PluginInfo>();
        foreach (var pluginInfo in extn)
        {
            if (IsPluginLoaded(pluginInfo))
            {
                loadedPluginCurrent.Add(pluginInfo);
            }
        }

        // For the entry at position i, idx is the index of its plugin in clientPlugins, and null
        // slots still count. The first mismatch sets isc. Example: settings [A, B] with list [B,
        // A] finds A at index 1, not 0, so a reorder is needed.
        var isc = false;
        var i = 0;
        foreach (var pluginInfo in loadedPluginCurrent)
        {
            int idx = 0;
            lock (clientPlugins)
            {
                foreach (ClientPlugin p in clientPlugins)
                {
                    if (p != null && p.GetType().FullName == pluginInfo.ClassName)
                        break;

                    idx++;
                }
            }

            if (i != idx)
            {
                isc = true;
                break;
            }

            i++;
        }

        // The list is rebuilt with the first matching plugin for each entry in settings order,
        // which drops null slots. The field is then swapped to the new list under a lock.
        if (isc)
        {
            var newLoaded = new List<ClientPlugin>();
            foreach (var pluginInfo in loadedPluginCurrent)
            {
                lock (clientPlugins)
                {
                    foreach (ClientPlugin p in clientPlugins)
                    {
                        if (p != null && p.GetType().FullName == pluginInfo.ClassName)
                        {
                            newLoaded.Add(p);
                            break;
                        }
                    }
                }
            }

            lock (clientPlugins)
            {
                clientPlugins = newLoaded;
            }
        }
    }


    /// <summary>
    /// Loads a plugin and hooks up its events.
    /// </summary>
    /// <param name="pluginInfo">plugin information</param>
    /// <returns>True if loaded successfully</returns>
    private bool LoadPluginFromInfo(AgentTypes.PluginInfo pluginInfo)
    {
        // A null entry or an already-loaded class returns false, the same as a load failure, so
        // LoadPluginsAsync counts both as excluded.
        if (pluginInfo == null)
            return false;

        LogMessage("Loading plugin \"" + pluginInfo.Name + "\", class name \"" + pluginInfo.ClassName + "\", file name \"" + pluginInfo.FileName + "\"...");

        // if we already have a plugin with the same class loaded, skip
        if (IsPluginLoaded(pluginInfo))
        {
            LogMessage("Plugin already loaded, skip loading");
            return false;
        }

        try
        {
            // Load plugin into class
            ClientPlugin c = PluginLoader.LoadPlugin(pluginInfo);

            // The version defaults to 1.0 when GetPluginVersion throws or returns null. It is only
            // used in the log line.
            System.Version pluginVersion = null;

            try
            {
                // Get Plugin Version
                pluginVersion = c.GetPluginVersion();
            }
            catch
            {
            }

            if (pluginVersion == null)
            {
                pluginVersion = new System.Version(1, 0);
            }

            LogMessage("Loaded " + pluginInfo.Name + " plugin, version \"" + pluginVersion.ToString() + "\"");


            // The plugin joins the list before its events are hooked and before PluginLoaded runs.
            lock (clientPlugins)
            {
                clientPlugins.Add(c);
            }
            // event to get stored values
            c.OnGetValueForKey += GetPluginValue;
            // event to store values
            c.OnSetValueForKey += SetPluginValue;
            // trace output of plugin
            c.OnTrace += TracePluginMessage;
            // When isDisabled is false, the notification handler is attached before PluginLoaded,
            // so notifications raised during it are handled. When true, it is attached afterwards,
            // so those notifications miss the handler. In either case it is attached exactly once.
            if (!isDisabled)
            {
                c.OnNotificationAdded += OnPluginNotificationAdded;
            }

            c.OnCanSendNotifications += CanSendNotifications;
            c.OnCanSendNotification += CanSendNotification;
            c.OnComputerInfo += GetComputerInfo;

            try
            {
                // An exception from PluginLoaded is logged only. The plugin stays in the list, and
                // the method still returns true.
                c.PluginLoaded();
            }
            catch (Exception exx)
            {
                LogMessage("Exception in PluginLoaded " + pluginInfo.Name + " plugin exx = " + exx.ToString());
            }

            if (isDisabled)
            {
                c.OnNotificationAdded += OnPluginNotificationAdded;
            }

            return true;
        }
        catch (Exception exx)
        {
            LogMessage("Exception in create plugin object exx = " + exx.ToString());
            return false;
        }
    }

    /// <summary>
    /// Values are stored under the sender's full type name, so each plugin class has its own key
    /// space. The sender must be a ClientPlugin, or the cast throws.
    /// </summary>
    private void SetPluginValue(object sender, string key, string value)
    {
        ClientPlugin c = (ClientPlugin)sender;
        RuntimeSettings.SetPluginValue(c.GetType().FullName, key, value);
    }

    private string GetPluginValue(object sender, string key)
    {
        ClientPlugin c = (ClientPlugin)sender;
        return RuntimeSettings.GetPluginValue(c.GetType().FullName, key);
    }

    /// <summary>
    /// Any non-null plugin object is allowed to send notifications.
    /// </summary>
    private bool CanSendNotifications(object pluginObject)
    {
        if (pluginObject == null)
            return false;

        return true;
    }

    /// <summary>
    /// The key is "PLUGIN_ONCE:" plus the type's full name, plus ":" and the identifier cut to 200
    /// characters when one is given. This is the same key OnPluginNotificationAdded builds for a
    /// one-time notification. Example: a 250-character identifier contributes its first 200
    /// characters.
    /// </summary>
    private bool CanSendNotification(object pluginObject, string identifier)
    {
        if (pluginObject == null)
            return false;

        var name = NotificationType.PLUGIN_ONCE.ToString() + ":" + pluginObject.GetType().FullName;

        if (!string.IsNullOrWhiteSpace(identifier))
        {
            var id = identifier;
            if (id.Length > 200)
            {
                id = id.Substring(0, 200);
            }
            name = name + ":" + id;
        }

        return !notificationFilter.IsNotificationBlocked(name);
    }

    /// <summary>
    /// Tracing happens only when PluginDebugLog is set. The prefix is the plugin name plus ": ", or
    /// just ": " when the sender is not a ClientPlugin. Any exception is swallowed.
    /// </summary>
    private void TracePluginMessage(object sender, string message)
    {
        try
        {
            if (RuntimeSettings.PluginDebugLog)
            {
                ClientPlugin c = sender as ClientPlugin;
                string src = (c == null ? string.Empty : c.GetPluginName()) + ": ";
                RalleZa.Types.TraceLog.Trace(src, message, false);
            }
        }
        catch
        {
            // ignore any exceptions
        }
    }

    /// <summary>
    /// A null or blank message is rejected with false. Otherwise, the client priority is mapped,
    /// the notification type and name key are chosen, and ShouldNotify's answer is returned.
    /// </summary>
    private bool OnPluginNotificationAdded(object pluginObject, RalleZa.Client.Notification clientNotification, bool repeating)
    {
        if (clientNotification == null || clientNotification.Message == null || clientNotification.Message.Trim().Length == 0)
            return false;

        ClientPlugin c = pluginObject as ClientPlugin;
        string pluginName = c == null ? string.Empty : c.GetPluginName();

        AgentTypes.NotificationPriority notificationPriority = AgentTypes.NotificationPriority.NORMAL;

        // ELEVATED maps to HIGH, NORMAL stays NORMAL, and CRITICAL maps to IMMEDIATE.
        switch (clientNotification.Priority)
        {
            case RalleZa.Client.NotificationPriority.ELEVATED:
                notificationPriority = AgentTypes.NotificationPriority.HIGH;
                break;
            case RalleZa.Client.NotificationPriority.NORMAL:
                notificationPriority = AgentTypes.NotificationPriority.NORMAL;
                break;
            case RalleZa.Client.NotificationPriority.CRITICAL:
                notificationPriority = AgentTypes.NotificationPriority.IMMEDIATE;
                break;
            // Any client priority other than ELEVATED, NORMAL or CRITICAL maps to LOW.
            default:
                notificationPriority = AgentTypes.NotificationPriority.LOW;
                break;
        }

        // A repeating notification becomes PLUGIN_ONCE for one plugin class with major version 1.
        // The check compares the lowercased full type name against a resolved string.
        var type = repeating ? NotificationType.PLUGIN_REPEATING : NotificationType.PLUGIN_ONCE;
        if (type == NotificationType.PLUGIN_REPEATING)
        {
            var version = c.GetPluginVersion();
            if (version != null && version.Major == 1 && pluginObject.GetType().FullName.ToLower() == StringResolver.GetString(-3888993))
            {
                type = NotificationType.PLUGIN_ONCE;
            }
        }

        // The name key uses the final type, so a one-time notification's key equals the one
        // CanSendNotification checks. Identifiers longer than 200 characters are cut the same way.
        var name = type.ToString() + ":" + pluginObject.GetType().FullName;
        if (!string.IsNullOrWhiteSpace(clientNotification.Identifier))
        {
            var id = clientNotification.Identifier;
            if (id.Length > 200)
            {
                id = id.Substring(0, 200);
            }
            name = name + ":" + id;
        }

        var n = new RalleZa.Types.Notification(type, name, notificationPriority);

        var m = new NotificationMessage(NotificationTemplate.PLUGIN_MESSAGE, new string[] { clientNotification.Message });

        n.AddTitle(m);
        n.AddMessage(m);
        // One-time notifications also get a second message from the tray template.
        if (type == NotificationType.PLUGIN_ONCE)
        {
            n.AddMessage(new NotificationMessage(NotificationTemplate.PRINT_NOTIFICATION_TO_SYSTEM_TRAY_MESSAGE));
        }

        // An accepted notification is traced with the plugin name and the original client
        // priority. A rejected one returns false without tracing.
        var accepted = ShouldNotify(n, false);

        if (accepted)
        {
            RalleZa.Types.TraceLog.Trace(pluginName + ": ", "Plugin notification: " + clientNotification.Message + ". Priority = " + clientNotification.Priority.ToString(), false);
            return true;
        }

        return false;
    }

    /// <summary>
    /// The computer name, group name and maintenance mode are read from settings each time a plugin
    /// asks.
    /// </summary>
    private ComputerInfo GetComputerInfo(object sender)
    {
        return new ComputerInfo(
            RuntimeSettings.ComputerName,
            RuntimeSettings.GroupName,
            RuntimeSettings.GetMaintenanceMode());
    }

    /// <summary>
    /// Verify if plugin loaded
    /// </summary>
    /// <param name="pluginInfo">plugin information</param>
    /// <returns>True is loaded</returns>
    private bool IsPluginLoaded(AgentTypes.PluginInfo pluginInfo)
    {
        // A null entry counts as not loaded.
        if (pluginInfo == null)
            return false;

        return IsPluginClassLoaded(pluginInfo.ClassName);
    }

    /// <summary>
    /// Verify if plugin className loaded
    /// </summary>
    /// <param name="className">Plugin class name</param>
    /// <returns></returns>
    private bool IsPluginClassLoaded(string className)
    {
        // A null or blank class name is never treated as loaded. Matching compares exactly,
        // case-sensitively, against each plugin's runtime full type name under the list lock.
        if (className == null || className.Trim().Length == 0)
            return false;

        lock (clientPlugins)
        {
            foreach (ClientPlugin p in clientPlugins)
            {
                if (p != null && p.GetType().FullName == className)
                    return true;
            }
        }

        return false;
    }
}
