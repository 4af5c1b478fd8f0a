/*
 * Starts remote desktop sessions on a pool task and reports each start's outcome as a status
 * message, an audit event and the result of the returned task. StartRemoteSession copies runtime
 * policy onto the start arguments and picks a session type from monitorSettings.AgentId. It then
 * hands off to one of the private-session, console or plain session starters, each of which throws
 * a CodedException on failure. Two concurrent maps hold the shared state: session objects keyed by
 * a session key, and, for certificate-authenticated starts, the local login stored for each
 * session key. ReleaseSession removes both entries for one key, and Dispose disposes every session
 * object still held.
 */
using System;
using System.Collections.Concurrent;
using System.DirectoryServices.AccountManagement;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa;
using RalleZa.CommandHandlers.Communication;
using RDStartArguments = RalleZa.CommandTypes.RDStartArguments;
using RalleZa.Common;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Common;
using RalleZa.Service.Configuration.Management.Login;
using RalleZa.Service.Configuration.RD;
using RalleZa.Types;
using RalleZa.Types.RD;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RD.Event.Data;
using RemoteControl.Common.Constants;
using RemoteControl.Common.Native;
using LoginCredentialSettings = RalleZa.Types.LoginCredentialSettings;
using SystemCredentials = RalleZa.Types.RD.SystemCredentials;
using AuthenticationMethod = RalleZa.Types.RD.AuthenticationMethod;

/// <seealso cref="IDisposable" />
public sealed class RemoteSessionManager : IDisposable
{
    /// <summary>
    /// Receives the session start and end events from the relay handlers and the error events from
    /// LogFailedRequest.
    /// </summary>
    private readonly IAsyncEventReporter _auditLog;
    private readonly ISettingsStore _settingsStore;
    /// <summary>
    /// Value is read only when a pooled private session's confirmation IsEnabled; a null sink skips
    /// that dispatch.
    /// </summary>
    private readonly Lazy<IRemoteCommandSink> _commandSink;
    private readonly RcAgentWrapperManager _rcAgentWrapperManager;
    /// <summary>
    /// When this returns true, every start is refused with status 12 after the connection settings
    /// are built.
    /// </summary>
    private readonly Func<bool> _isTasFeatureEnabled;
    /// <summary>
    /// Called with RemoteControlStartAfterRestart for unexpected exceptions; its bool result is
    /// ignored.
    /// </summary>
    private readonly Func<ErrorCode, Exception, bool> _logError;
    /// <summary>
    /// Static, so all instances share it; only StartPrivateSession uses it, to fill TraceParent and
    /// TraceState for the relay headers.
    /// </summary>
    private static readonly ITraceContextFactory _traceContextFactory = new AgentTraceContextFactory(AgentClassificationName.RemoteControl);

    /// <summary>
    /// Session objects by session key. AddOrUpdateRCAgentWrapper adds entries and
    /// MoveRCAgentWrapper re-keys them. StopRcAgentWrapper and Dispose remove and dispose them.
    /// Start work runs on a pool thread while ReleaseSession and Dispose run on the caller's
    /// thread, so a concurrent map is needed.
    /// </summary>
    private ConcurrentDictionary<string, AsyncSessionBase> IRcAgentWrapperMap = new ConcurrentDictionary<string, AsyncSessionBase>();
    /// <summary>
    /// Session key to the local login stored for a certificate-authenticated start; removing an
    /// entry passes that login to LogoffIdentity.
    /// </summary>
    private ConcurrentDictionary<string, string> SessionHostNameMap = new ConcurrentDictionary<string, string>();
    /// <summary>
    /// Only stores the dependencies. Nulls are not checked here: a null rcAgentWrapperManager and a
    /// null commandSink are tolerated later, but other nulls fail where they are used.
    /// </summary>
    public RemoteSessionManager(IAsyncEventReporter auditLog, ISettingsStore settingsStore, Lazy<IRemoteCommandSink> commandSink, RcAgentWrapperManager rcAgentWrapperManager, Func<bool> isTasFeatureEnabled, Func<ErrorCode, Exception, bool> logError)
    {
        _auditLog = auditLog;
        _settingsStore = settingsStore;
        _commandSink = commandSink;
        _rcAgentWrapperManager = rcAgentWrapperManager;
        _isTasFeatureEnabled = isTasFeatureEnabled;
        _logError = logError;
    }

    /// <summary>
    /// Start a new RD session
    /// </summary>
    public Task<bool> StartRemoteSession(IServer server, RDStartArguments settings, RCStartArguments monitorSettings, bool isReconnect)
    {
        // Declared outside the try so that both the outer catch and the task's finally can pass it
        // to LogFailedRequest, even when reading it threw.
        string identifier = null;
        // Reads settings and its nested values each time it is called, so it throws if any of them
        // is null. Every caller wraps it in its own try/catch.
        Action<string, int> updateSessionStatus = (message, state) =>
        {
            SendDetailedStatus(settings.ClientAppVersion, settings.Settings._s._s.Identifier,
                settings.Settings._s._s.AgentId, settings.Settings._s._s.ClientId,
                RcAgentService.AgentApplicationId, message, state);
        };

        // The returned task completes from the background finally, or with false at once when the
        // synchronous setup throws. Its result is true only when apiErrorMessage stayed empty.
        var taskResult = new TaskCompletionSource<bool>();
        try
        {
            identifier = settings.Settings._s._s.Identifier;
            // The reporter from GetInstance is started or stopped according to this request's flag
            // alone.
            if (settings.SupportsUnexpected)
                UnexpectedEventReporter.GetInstance().Start();
            else
                UnexpectedEventReporter.GetInstance().Stop();

            // These runtime policy values overwrite whatever the caller put in settings, and the
            // session start calls below receive them.
            settings.EnableLogging = RuntimeSettings.DebugLog;
            settings.AskUserPermission = RuntimeSettings.GetRemoteDesktopAskUserPermission();
            settings.AllowOnTimeout = RuntimeSettings.GetRemoteDesktopUserPermissionDefaultAllow();
            settings.ShowBanner = RuntimeSettings.GetRemoteDesktopSessionPopUp();
            settings.DisableDisconnnectButton = RuntimeSettings.GetRemoteDesktopSessionPopUpHideDesconnectButton();
            settings.HideRemoteSessions = RuntimeSettings.GetRemoteDesktopSessionPopUpHideRemoteSessions();
            settings.ShowStartNotification = RuntimeSettings.GetRemoteDesktopSessionNotificationOnSessionStart();
            settings.ShowEndNotification = RuntimeSettings.GetRemoteDesktopSessionNotificationOnSessionEnd();
            settings.Reconnect = isReconnect;
            settings.SessionRecordingEnabled = RuntimeSettings.GetRemoteDesktopSessionRecordingEnabled();
            // The request can raise this later when monitorSettings.EnforceRecording is true.
            settings.SessionRecordingEnforced =
                RuntimeSettings.GetRemoteDesktopSessionRecordingEnforced();
            settings.SecureClipboardEnforced = RuntimeSettings.GetRemoteDesktopSecureClipboardEnforced();
            settings.IsFipsCompliantEnabled = RuntimeSettings.IsFipsProxyEnabled;
            // The started task is not awaited or stored. Because the inner finally always calls
            // TrySetResult, taskResult completes whatever the work throws.
            Task.Factory.StartNew(() =>
            {
                // An empty value means success. Each early return and catch sets it, which makes
                // the result false and routes the finally to LogFailedRequest.
                string apiErrorMessage = String.Empty;
                try
                {
                    // Example: ClientAppVersion 0 with AskUserPermission true sends the
                    // update-client message with status 6 and returns before any session is
                    // started.
                    if ((settings.ClientAppVersion < 1) && settings.AskUserPermission)
                    {
                        apiErrorMessage = Properties.Resources._UpdateClientMessage;
                        updateSessionStatus(apiErrorMessage, 6);
                        return;
                    }

                    //Get settings for RdConnection
                    settings.RdConnectionSettings = GetSettings();

                    // This check runs after GetSettings, so an exception thrown while building
                    // connection settings is reported as a configuration failure instead.
                    if (_isTasFeatureEnabled())
                    {
                        apiErrorMessage = Message.SessionNotAvailableDueToDeviceNotCompliance;
                        updateSessionStatus(apiErrorMessage, 12);
                        return;
                    }

                    //Get a connection to the terminal server
                    if (server != null)
                    {
                        // With monitorSettings the session type decides the start path; without
                        // them a plain RD session is started directly.
                        if (monitorSettings != null)
                        {
                            // The request can only add enforcement: the result is true if either
                            // the runtime policy or EnforceRecording is true.
                            settings.SessionRecordingEnforced =
                                RuntimeSettings.GetRemoteDesktopSessionRecordingEnforced() ||
                                monitorSettings.EnforceRecording;

                            // For certificate authentication, any Credentials the caller supplied
                            // are replaced with a local machine account. That account's login is
                            // the AuthInfo user name, and its password is the settings store value
                            // for that name.
                            if (monitorSettings.AuthInfo?.AuthMethod == AuthenticationMethod.Certificate)
                            {
                                var identity = _settingsStore.GetValue(monitorSettings.AuthInfo.UserName);
                                LogMessage($"{Properties.Resources.StartSessionUsingCertificate}{monitorSettings.AuthInfo.UserName}{RcAgentService.AgentOperationalLogDescSucceeded}", true);
                                monitorSettings.Credentials = new SystemCredentials
                                {
                                    Domain = Environment.MachineName,
                                    Login = monitorSettings.AuthInfo.UserName,
                                    Password = identity
                                };
                            }

                            // Stays null except on the pooled private path, where it becomes the
                            // registered agent identifier and then the SessionHostNameMap key.
                            string sessionId = null;

                            // Each starter throws a CodedException on failure, which skips the
                            // login mapping below. The EarlyBinding path uses a relay connection
                            // and does not call the server.
                            switch (SessionTypes.ConvertToRdSessionType(monitorSettings.AgentId))
                            {
                                case SessionType.EarlyBinding:
                                    StartPrivateSession(settings, monitorSettings);
                                    break;
                                case SessionType.PrivateSession:
                                    sessionId = StartPrivateSessionWithAgentGroup(server, monitorSettings, settings);
                                    break;
                                case SessionType.Console:
                                    StartConsoleSession(server, settings);
                                    break;
                                default:
                                    // A failed validation throws a CodedException with code 2, so
                                    // StartRDSession is not reached.
                                    if (monitorSettings.Credentials != null)
                                    {
                                        ValidateCredentials(monitorSettings.Credentials);
                                    }
                                    StartRDSession(server, settings);
                                    break;
                            }

                            //Map the user session identifier to the local login on the agent.
                            if (monitorSettings.AuthInfo?.AuthMethod == AuthenticationMethod.Certificate)
                            {
                                // The key is the identifier returned by a pooled private session,
                                // or AgentId for every other session type. When the key already
                                // exists and a different login was stored, that old login is
                                // logged off and deleted from the settings store before the new
                                // login replaces it.
                                SessionHostNameMap.AddOrUpdate(sessionId ?? monitorSettings.AgentId,
                                    monitorSettings.Credentials?.Login, (k, val) =>
                                    {
                                        // A null stored login, or the same login again, triggers
                                        // no logoff. Example: the key holds u1 and the new login
                                        // is u2, so u1 is logged off and u2 is stored.
                                        if (val != null && val != monitorSettings.Credentials.Login)
                                            LogoffIdentity(val);
                                        return monitorSettings.Credentials.Login;
                                    });
                            }
                        }
                        else
                        {
                            // No credential validation or login mapping happens on this path.
                            StartRDSession(server, settings);
                        }
                    }
                    else
                    {
                        // The message depends on DisableUserSessionTask. Exit code 13 reaches the
                        // status call through GetExitCode in the catch below.
                        throw new CodedException(RuntimeSettings.DisableUserSessionTask ? Message.ExternalRDStartFailed : Message.RDStartRegistryKeysIsMissing, 13);
                    }

                }
                catch (CodedException ex)
                {
                    // A coded failure reports its own message and exit code as the status. Errors
                    // while sending that status are swallowed so the finally still runs.
                    apiErrorMessage = ex.Message;
                    try
                    {
                        if (settings != null)
                            updateSessionStatus(apiErrorMessage, ex.GetExitCode());
                    }
                    catch
                    {
                        // nothing we can do here
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception is reported with the generic configuration message and
                    // status 15, and is passed to _logError.
                    apiErrorMessage = Message.SessionConfigurationException;
                    LogError(ex);
                    try
                    {
                        if (settings != null)
                            updateSessionStatus(Message.SessionConfigurationException, 15);
                        _logError(RalleZa.Types.ErrorCode.RemoteControlStartAfterRestart, ex);
                    }
                    catch
                    {
                        // nothing we can do here
                    }

                }
                finally
                {
                    try
                    {
                        // Client information comes from monitorSettings first and falls back to
                        // settings.
                        if (!string.IsNullOrEmpty(apiErrorMessage))
                        {
                            LogFailedRequest(apiErrorMessage, identifier,
                                monitorSettings?.ClientInformation ?? settings?.ClientInformation,
                                monitorSettings?.AuthInfo);
                        }
                        else
                        {
                            // On success only a tracked trace with the session's host name is
                            // written; no audit event is sent.
                            TraceLog.Trace(RcAgentService.ClassificationName,
                                $"{RcAgentService.AgentOperationalLogDescNeedTracking}{settings?.Settings._s._s.Hostname}",
                                true);

                        }
                    }
                    finally
                    {
                        // set result
                        taskResult.TrySetResult(string.IsNullOrEmpty(apiErrorMessage));
                    }
                }
            });
        }
        catch (Exception ex)
        {
            // Reached only when code before the task starts throws: the settings copy, the
            // reporter start or stop, or StartNew itself.
            try
            {
                LogError(ex);
                try
                {
                    if (settings != null)
                        updateSessionStatus(Message.SessionConfigurationException, 15);
                    _logError(RalleZa.Types.ErrorCode.RemoteControlStartAfterRestart, ex);
                }
                catch
                {
                    // nothing we can do here
                }

                // Unlike the task's finally, there is no fallback to settings.ClientInformation
                // here.
                LogFailedRequest(Message.SessionConfigurationException, identifier,
                    monitorSettings?.ClientInformation, monitorSettings?.AuthInfo);
            }
            finally
            {
                taskResult.TrySetResult(false);
            }
        }

        // On the normal path this returns before the background work has finished.
        return taskResult.Task;
    }

    /// <summary>
    /// Stop a RD session
    /// </summary>
    public void ReleaseSession(string identifier)
    {
        // The session object is disposed first, then the login entry is removed and logged off.
        // Either step does nothing if the identifier is absent.
        StopRcAgentWrapper(identifier);
        RemoveSessionHostNameMap(identifier);
    }

    private void StopRcAgentWrapper(string identifier)
    {
        AsyncSessionBase wrapper;
        // TryRemove lets only one of several racing callers get and dispose a given entry.
        if (IRcAgentWrapperMap.TryRemove(identifier, out wrapper) && (wrapper != null))
        {
            wrapper.Dispose();
        }
    }

    private void RemoveSessionHostNameMap(string sessionId)
    {
        string hostName;
        if (SessionHostNameMap.TryRemove(sessionId, out hostName))
        {
            LogoffIdentity(hostName);
        }
    }

    /// <summary>
    /// The two steps sit in separate try blocks, so a failing SetValue does not stop DeleteValue.
    /// Neither step throws to the caller. The first failure is traced untracked and the second
    /// tracked.
    /// </summary>
    private void LogoffIdentity(string hostName)
    {
        // non-blocking removal of user
        try
        {
            _settingsStore.SetValue(hostName);
            LogMessage($"{RcAgentService.AgentOperationalLogDescLogoffIdentity}{hostName}{RcAgentService.AgentOperationalLogDescSucceeded}", true);
        }
        catch (Exception ex)
        {
            LogMessage(ex.Message, false);
        }

        try
        {
            _settingsStore.DeleteValue(hostName);
        }
        catch (Exception ex)
        {
            LogMessage(ex.Message, true);
        }
    }

    /// <summary>
    /// Login to the RDP session using a windows account
    /// </summary>
    protected void ValidateCredentials(SystemCredentials credentials)
    {
        try
        {
            // if domain is not set, then it's considered region = computer
            string username = credentials.Login;
            // SplitAccountName receives both values by reference. The values it leaves are the
            // ones used for the context choice, the validation and the LoginManager request.
            string domain = credentials.Domain;
            AccountNameHelper.SplitAccountName(ref username, ref domain, true);

            // An empty domain, ".", or the local machine name (in any case) checks the account
            // against local machine accounts instead of the domain.
            ContextType sessionContext = string.IsNullOrEmpty(domain) || domain == "." ||
                                         string.Equals(domain, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                ? ContextType.Machine
                : ContextType.Domain;

            // The context is disposed after the check. A rejected password throws LoginFailed with
            // code 2, which the catch below logs and re-wraps with the same message and code.
            using (PrincipalContext context = new PrincipalContext(sessionContext))
            {
                if (!context.ValidateCredentials(username, credentials.Password))
                    throw new CodedException(Message.LoginFailed, 2);
            }

            //Inform LoginManager of the new login.
            //The LoginManager will decide if this request needs to be resolved or cached.
            LoginManager.SendLoginRequest(new LoginCredentialSettings
            {
                Username = username,
                Password = credentials.Password,
                DomainName = domain
            });
        }
        catch (Exception ex)
        {
            // Every failure here, including one from SendLoginRequest, leaves as a CodedException
            // with the original message and code 2.
            LogError(ex);
            throw new CodedException(ex.Message, 2);
        }
    }

    /// <summary>
    /// Start a console session using the RDP control
    /// </summary>
    private void StartConsoleSession(IServer remoteServer, RDStartArguments connectionArgs)
    {
        //tell the agent to get a new connection object
        if (!remoteServer.StartConsoleSession(connectionArgs))
            throw new CodedException(Message.RDSessionStartFailed, 2);
    }

    /// <summary>
    /// Start a normal RDP session using the RDP control
    /// </summary>
    private void StartRDSession(IServer remoteServer, RDStartArguments connectionArgs)
    {
        //tell the agent to get a new connection object
        if (!remoteServer.StartRDSession(connectionArgs))
            throw new CodedException(Message.UnableToLaunchNewSession, 2);
    }

    /// <summary>
    /// Splits the account name and enables the session tracker. It then picks a client: the
    /// web-socket client when the manager has a free one, otherwise the direct connector. It blocks
    /// until the connection is confirmed. On Succeeded it asks the server to start the private
    /// session, stores the session object under the registered key and returns the registered
    /// identifier. Every failure path disposes the session object and disables the tracker.
    /// </summary>
    private string StartPrivateSessionWithAgentGroup(IServer remoteServer, RCStartArguments remoteControlArguments, RDStartArguments connectionArgs)
    {
        // Runs outside the try, so null Credentials surface in StartRemoteSession's generic catch
        // with status 15.
        var user = remoteControlArguments.Credentials.Login;
        var domain = remoteControlArguments.Credentials.Domain;
        var password = remoteControlArguments.Credentials.Password;

        AsyncSessionBase sessionToken = null;
        var sessionTracker = CreateSessionTracker();
        Task<ScanRequest> confirmConnectionTask = null;
        // Passed only to the direct connector; when invoked it sends status 1 for this session.
        var crdHandleRequestLogout = new Action(() =>
        {
            SendStatus(connectionArgs.Settings._s._s.Identifier, connectionArgs.Settings._s._s.AgentId,
                connectionArgs.Settings._s._s.ClientId, RcAgentService.AgentApplicationId, 1);
        });
        AccountNameHelper.SplitAccountName(ref user, ref domain, true);
        try
        {
            // A null manager counts as having no free client, so the direct connector is used.
            var isTouchSupportMultipleSession = _rcAgentWrapperManager?.HasFreeRdpClient() ?? false;
            sessionTracker.Enable();
            if (isTouchSupportMultipleSession)
            {
                TraceLog.Trace(RcAgentService.ClassificationName, Message.RCSession_CreateWebSockRDClient_Enter, false);
                var webSockRdClient = CreateRdpClient();
                sessionToken = webSockRdClient;
                // The argument order differs between the two calls. The web-socket client receives
                // domain before user, while the direct connector receives user before domain.
                confirmConnectionTask =
                    webSockRdClient.ConfirmLngSessionConnectionAsync(
                        Message.MonitorServicePrivateSessionAgentPoolName,
                        domain, user, password);
            }
            else
            {
                TraceLog.Trace(RcAgentService.ClassificationName, Message.RCSession_CreateTsRDClient_Enter, false);
                var tsRdClient = CreateDirectConnector();
                sessionToken = tsRdClient;
                confirmConnectionTask =
                    tsRdClient.ConfirmLngSessionConnectionAsync(
                        Message.MonitorServicePrivateSessionAgentPoolName, user, domain,
                        password, false, true, false, crdHandleRequestLogout);
            }
            // Blocks the pool thread until confirmation. GetAwaiter().GetResult() rethrows the
            // task's own exception rather than an AggregateException, and the catch turns it into
            // FailSetConnection with code 2.
            confirmConnectionTask.GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            sessionToken?.Dispose();
            sessionTracker.Disable();
            LogError(ex);
            throw new CodedException(Message.FailSetConnection, 2);
        }
        // The task has already completed, so Result does not block here.
        var resp = confirmConnectionTask.Result;

        // Any other outcome falls through to the cleanup below, which throws with resp.GetName()
        // as the message and code 2.
        if (resp.GetTarget() == ConnectOutcome.Succeeded)
        {
            try
            {
                var crdWarningText = resp.IsEnabled() ? Message.ConnectingPrivateRemoteSession : $"{domain}{Message.StartsTheirPrivateRemoteSession}{user}";

                if (remoteServer.StartPrivateSession(connectionArgs, user, out string crdRegisterAgentReceived))
                {
                    // Any different session object already stored under this key is disposed and
                    // replaced.
                    AddOrUpdateRCAgentWrapper(crdRegisterAgentReceived, sessionToken);

                    var registeredUserAgent = remoteServer.GetRegisteredUserAgent(crdRegisterAgentReceived);

                    if (resp.IsEnabled())
                    {
                        // The callback re-keys the stored session object from the registered
                        // identifier to the key the sink supplies.
                        _commandSink?.Value.DispatchCommand(registeredUserAgent.SessionId, remoteControlArguments.Identifier,
                            sessionKeyId => MoveRCAgentWrapper(sessionToken, registeredUserAgent.Identifier, sessionKeyId));
                    }

                    // StartRemoteSession uses this identifier as sessionId, the SessionHostNameMap
                    // key.
                    return registeredUserAgent.Identifier;
                }
                // The server refused the start: code 14, which the catch below rethrows unchanged.
                throw new CodedException(Message.FailJoinSession, 14);
            }
            catch (Exception ex)
            {
                sessionToken?.Dispose();
                sessionTracker.Disable();

                // Coded failures keep their code; any other exception is wrapped with its full
                // text and code 16.
                if (ex is CodedException)
                    throw;
                throw new CodedException(ex.ToString(), 16);
            }
        }

        sessionToken?.Dispose();
        sessionTracker.Disable();
        throw new CodedException(resp.GetName(), 2);
    }

    /// <summary>
    /// Builds a relay client for the relay address and registers a handler that reports the session
    /// start. It opens the relay with trace headers, registers a handler that reports the session
    /// end, and then confirms running status. Any failure closes and disposes the client and throws
    /// FailSetConnection with code 2.
    /// </summary>
    private void StartPrivateSession(RDStartArguments connectionArgs, RCStartArguments remoteControlArguments)
    {
        RelayClient relayClient = null;
        try
        {
            var connectionProvider = new RelayConnectionProvider(ConnectionUtilities.GetRelayAddress(connectionArgs.Settings._s._s));
            relayClient = new RelayClient(connectionProvider, new MarkerFileManager(),
                Message.MonitorServicePrivateSessionAgentPoolName, ConnectionUtilities.GetRdpPort());
            var sessionId = connectionArgs.Settings._s._s.Identifier;
            var clientInformation = remoteControlArguments.ClientInformation;
            relayClient.AddOpenedHandler((sender, args) =>
                SessionEventReporter.ReportSessionStart(_auditLog, sessionId, clientInformation));
            var headerData = ConnectionUtilities.GetHeaderData(connectionArgs.Settings._s);
            // A new trace context is created for every start, so each relay open carries its own
            // TraceParent and TraceState.
            var traceContext = _traceContextFactory.CreateNew(Properties.Resources._AuthenticateIdentity);
            headerData.TraceParent = traceContext.TraceParent;
            headerData.TraceState = traceContext.TraceState;
            relayClient.Open(headerData);
            // Captured after Open returns, in local time; the stop handler passes it to
            // ReportSessionEnd.
            var startTime = DateTime.Now;
            relayClient.AddStoppedHandler((sender, args) =>
                SessionEventReporter.ReportSessionEnd(_auditLog, sessionId, clientInformation, startTime));
            CreateAgentClient().ConfirmOrSetRunningStatus(connectionArgs.ClientAppVersion,
                connectionArgs.Settings._s._s.Identifier, connectionArgs.Settings._s._s.AgentId,
                connectionArgs.Settings._s._s.ClientId, RcAgentService.AgentApplicationId);
        }
        catch (Exception ex)
        {
            // Null-conditional, because the failure may come before the client is constructed.
            relayClient?.CloseConnection();
            relayClient?.Dispose();
            TraceLog.Trace(RcAgentService.ClassificationName, "Unexpected failure in RD setup:" + ex?.Message, false);
            throw new CodedException(Message.FailSetConnection, 2);
        }
    }

    private void MoveRCAgentWrapper(AsyncSessionBase wrapper, string oldKey, string newKey)
    {
        // Does nothing when either key is null or both are equal. The entry under oldKey is
        // removed without being disposed. TryAdd then stores the object only if newKey is not
        // already present.
        if (oldKey != null && newKey != null && oldKey != newKey)
        {
            AsyncSessionBase removed;
            IRcAgentWrapperMap.TryRemove(oldKey, out removed);
            IRcAgentWrapperMap.TryAdd(newKey, wrapper);
        }
    }

    private void AddOrUpdateRCAgentWrapper(string key, AsyncSessionBase wrapper)
    {
        // An existing entry that is a different object is disposed before being replaced; storing
        // the same object again disposes nothing.
        IRcAgentWrapperMap.AddOrUpdate(key, wrapper, (_, existing) =>
        {
            if (existing != null && existing != wrapper)
            {
                existing?.Dispose();
            }
            return wrapper;
        });
    }

    /// <summary>
    /// Each call returns a new instance.
    /// </summary>
    protected RemoteDesktopSession CreateDirectConnector()
    {
        return new RemoteDesktopSession();
    }

    protected RemoteControlSession CreateRdpClient()
    {
        return new RemoteControlSession(_rcAgentWrapperManager);
    }

    protected MarkerFileManager CreateSessionTracker()
    {
        return new MarkerFileManager();
    }

    /// <summary>
    /// Get settings for RdConnectionSettings
    /// </summary>
    private static RDConnectionSettings GetSettings()
    {
        // Token mode sends an empty user name with the authentication token as the password;
        // account mode sends the account user name and password.
        var hosting = new RDConnectionSettings();
        hosting.Username = RuntimeSettings.UseAuthenticationToken ? string.Empty : RuntimeSettings.AccountUsername;
        hosting.Password = RuntimeSettings.UseAuthenticationToken
            ? RuntimeSettings.AuthenticationToken
            : RuntimeSettings.AccountPassword;
        hosting.ComputerIdentifier = RuntimeSettings.ComputerIdentifier;
        hosting.ApplicationIdentifier = RcAgentService.AgentApplicationId;
        if (RuntimeSettings.UseAuthenticationToken)
        {
            var authToken = RuntimeSettings.DecodedToken;
            // A token with a blank Server falls back to the endpoint derived from the token's user
            // name.
            hosting.Endpoint = string.IsNullOrWhiteSpace(authToken.Server) ? GetDomainEndpoint(authToken.Username) : $"{Constants.WebSocketSecureProtocol}{authToken.Server}{Constants.WebSocketUrlCrdPath}";
        }
        else if (RuntimeSettings.UseCustomServer)
        {
            hosting.Endpoint = $"{Constants.WebSocketSecureProtocol}{RuntimeSettings.CustomServerAddress}{Constants.WebSocketUrlCrdPath}";
        }
        else
            hosting.Endpoint = GetDomainEndpoint(RuntimeSettings.AccountUsername);

        return hosting;
    }

    /// <summary>
    /// Builds a new notifier for each call. Any task returned by the send is not awaited, so this
    /// neither waits for it nor sees its failures.
    /// </summary>
    protected void SendDetailedStatus(int clientAppVersion, string identifier, string agentId,
        string clientId, string applicationIdentifier, string message, int status)
    {
        CreateAgentClient().SendStartupOrStatusAsync(clientAppVersion, identifier, agentId, clientId, applicationIdentifier, message, status);
    }

    protected void SendStatus(string identifier, string agentId, string clientId, string applicationIdentifier, int status)
    {
        CreateAgentClient().SetAgentStatusAsync(identifier, agentId, clientId, applicationIdentifier, status);
    }

    /// <summary>
    /// Built from the current runtime settings on every call: the decoded token in token mode,
    /// otherwise the account, proxy and custom server settings.
    /// </summary>
    protected RemoteDesktopStatusNotifier CreateAgentClient()
    {
        return RuntimeSettings.UseAuthenticationToken
            ? new RemoteDesktopStatusNotifier(RuntimeSettings.DecodedToken, RuntimeSettings.ComputerIdentifier,
                RuntimeSettings.UseDefaultSystemProxySettings, RuntimeSettings.ProxySettings)
            : new RemoteDesktopStatusNotifier(RuntimeSettings.AccountUsername, RuntimeSettings.GetSecureAccountPassword(),
                RuntimeSettings.ComputerIdentifier, RuntimeSettings.UseDefaultSystemProxySettings,
                RuntimeSettings.ProxySettings, RuntimeSettings.UseCustomServer, RuntimeSettings.CustomServerAddress);
    }

    /// <summary>
    /// Lowercases the name, sums its UTF-16 code units and takes the sum modulo 20 as the first
    /// format argument. Example: "Ab" becomes "ab", 97 + 98 = 195, and 195 % 20 = 15.
    /// </summary>
    private static string GetDomainEndpoint(string username)
    {
        // A null name yields the root domain address, which has no numeric index.
        if (username == null)
            return $"{Constants.DefaultCrdRootDomain}{GlobalBrandConfig.Instance.DomainBaseName}{Constants.WebSocketUrlCrdPath}";

        var hashSum = 0;
        username = username.ToLower();
        for (int i = 0; i < username.Length; i++)
        {
            hashSum += username[i];
        }
        hashSum = hashSum % 20;
        return string.Format(Constants.DefaultCrdEndpointFormat, hashSum, GlobalBrandConfig.Instance.DomainBaseName);
    }

    /// <summary>
    /// LogError
    /// </summary>
    private static void LogError(Exception ex)
    {
        // A null exception is ignored; otherwise its full text, including the stack trace, is
        // traced untracked.
        if (ex == null)
            return;

        LogMessage(ex.ToString(), false);
    }

    private static void LogMessage(string message, bool track)
    {
        // A null message writes nothing.
        if (message == null)
            return;

        TraceLog.Trace(RcAgentService.ClassificationName, message, track);
    }

    /// <summary>
    /// The event is sent without awaiting it, and only a synchronous exception from the call is
    /// traced. The established and request times use local time, while EventOccured uses UTC.
    /// </summary>
    private void LogFailedRequest(string message, string sessionId, string clientInformation, AuthenticationInfo authInfo)
    {
        try
        {
            _auditLog.ReportEventAsync(new ReportEventRequest
            {
                AuditLog = new StartSession
                {
                    EstablishedTime = DateTime.Now,
                    RequestTime = DateTime.Now,
                    AuthInfo = authInfo
                },
                SessionIdentifier = sessionId,
                EventOccured = DateTime.UtcNow,
                ErrorMessage = message,
                EventTypeId = AuditEventType.ERROR.Id,
                LogType = ReportEventType.ErrorEvents,
                ClientInformation = clientInformation
            });
        }
        catch (Exception e)
        {
            // log the error and keep going
            TraceLog.Trace(RcAgentService.ClassificationName, e.Message, false);
        }
    }

    /// <summary>
    /// Disposes only the session objects; SessionHostNameMap entries are left in place, so no login
    /// is logged off here.
    /// </summary>
    public void Dispose()
    {
        foreach (var key in IRcAgentWrapperMap.Keys)
        {
            AsyncSessionBase wrapper;
            // Keys is a snapshot. TryRemove means an entry that a concurrent ReleaseSession
            // already took is not disposed twice.
            if (IRcAgentWrapperMap.TryRemove(key, out wrapper) && wrapper != null)
            {
                wrapper.Dispose();
            }
        }
    }
}
