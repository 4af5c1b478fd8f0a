/*
 * Keeps a registry of user-agent processes that connect through a WCF duplex channel, sends
 * commands to them and passes their calls on to host code. RegisterUserAgent stores each agent in
 * a hashtable under its identifier, together with its callback channel and a last-reply time that
 * is set on each registration. Most other methods copy the identifiers with
 * GetRegisteredIdentifiers and then look each one up through GetRegisteredUserAgent, which removes
 * entries whose last registration is at least Timeout seconds old. Commands such as locking,
 * screenshots, tray icon changes and remote desktop start go out through the callback channel, and
 * calls from agents are raised as events. The tray icon fields are sent to each newly registered
 * agent and to all live agents when they change.
 */
using RalleZa.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RalleZa.CommandTypes
{
    public class LocalServer : ILocalServer, IDisposable
    {
        /// <summary>
        /// The expiry window in seconds, measured from an agent's LastReplyDateTime. An agent last
        /// registered 14.9 s ago is returned; one at 15.0 s is unregistered.
        /// </summary>
        private static readonly int Timeout = 15;
        /// <summary>
        /// Maps an agent identifier string to its UserAgent. Lookups and changes lock SyncRoot.
        /// Callers that loop over agents work from the copied key list, because lookups can remove
        /// entries.
        /// </summary>
        private Hashtable userAgents = new Hashtable();
        /// <summary>
        /// Tells each newly registered agent whether to use the custom or the default tray icon.
        /// DefaultCustomTrayIcon changes it.
        /// </summary>
        private bool useCustomTrayIcon = true;
        /// <summary>
        /// Tells each newly registered agent whether its tray icon is shown. EnableDisableTrayIcon
        /// changes it.
        /// </summary>
        private bool trayIconEnabled;
        /// <summary>
        /// The hash passed last to DefaultCustomTrayIcon. It is only compared there, so that a
        /// repeated call with unchanged settings does nothing.
        /// </summary>
        private string tryIconHash = string.Empty;

        /// <summary>
        /// The handler's return value becomes RequestSupport's result. The source is the agent's
        /// name, or its identifier with "support-" removed.
        /// </summary>
        public delegate bool RequestSupportDelegate(string source, string message, int priority);

        public event RequestSupportDelegate OnRequestSupport;

        public delegate bool SendChatMessageDelegate(string userAgentIdentifier, string message);

        public event SendChatMessageDelegate OnSendChatMessage;

        public delegate void SendCtrlAltDeleteDelegate();

        public event SendCtrlAltDeleteDelegate OnSendCtrlAltDelete;

        public delegate void RebootPromptActionSelectedDelegate(string userAgentIdentifier, Types.RebootPrompt.RebootPromptSelectedAction selectedAction);

        public event RebootPromptActionSelectedDelegate OnRebootPromptActionSelected;

        public delegate void OnRemoteControlAccessChangeDelegate(bool disabled);

        public event OnRemoteControlAccessChangeDelegate OnRemoteControlAccessChange;

        public delegate void ReportErrorsDelegate(string userAgentIdentifier, ErrorCode errorCode, string stack);

        public event ReportErrorsDelegate OnReportErrors;

        /// <summary>
        /// ReportUnexpected returns the handler's result, or true when no handler is subscribed or
        /// the handler throws.
        /// </summary>
        public delegate bool UnexpectedDelegate(string userAgentIdentifier, Types.Unexpected.Collect.EventEntry entry);

        public event UnexpectedDelegate OnUnexpected;


        public delegate void RemoteControlReportEventDelegate(string userAgentIdentifier, Types.RD.Event.ReportEventRequest request);

        public event RemoteControlReportEventDelegate OnRemoteControlReportEvent;

        public event Action<string> OnRemoteControlConnectionSuccess;

        public delegate void UserAgentUnregisteredtEventDelegate(string userAgentIdentifier);

        public event UserAgentUnregisteredtEventDelegate OnUserAgentUnregistered;

        public delegate void RemoteControlUserAgentRegisteredDelegate(UserAgent userAgent);

        public event RemoteControlUserAgentRegisteredDelegate OnUserAgentRegistered;

        /// <summary>
        /// The initial tray settings are sent to each agent the first time its identifier
        /// registers.
        /// </summary>
        public LocalServer(bool trayIconEnabled, bool useCustomTrayIcon)
        {
            this.trayIconEnabled = trayIconEnabled;
            this.useCustomTrayIcon = useCustomTrayIcon;
        }

        /// <summary>
        /// Must run inside a WCF service operation, because the callback channel is taken from
        /// OperationContext.Current. Registering a known identifier again replaces the stored
        /// object and resets its timestamp, which keeps the agent within the Timeout window. Tray
        /// settings and OnUserAgentRegistered are sent only when the identifier is not already
        /// stored, either the first time or after it was removed.
        /// </summary>
        public void RegisterUserAgent(UserAgent userAgent)
        {
            if (userAgent == null)
                return;

            bool isNewUserAgent = false;

            lock (userAgents.SyncRoot)
            {
                // The check and the store share one lock, so two concurrent registrations of the
                // same identifier cannot both count as new.
                isNewUserAgent = !userAgents.ContainsKey(userAgent.Identifier);
                userAgent.LastReplyDateTime = DateTime.Now;
                userAgent.Callback = OperationContext.Current.GetCallbackChannel<ILocalServerCallback>();
                userAgents[userAgent.Identifier] = userAgent;
            }

            // This runs outside the lock, so a slow callback or event handler does not hold up
            // other threads that use the registry.
            if (isNewUserAgent)
            {
                if (trayIconEnabled)
                    userAgent.Callback.SetTrayIconVisible();
                else
                    userAgent.Callback.SetTrayIconHidden();

                if (useCustomTrayIcon)
                    userAgent.Callback.SetTrayIconToCustom();
                else
                    userAgent.Callback.SetTrayIconToDefault();

                WriteLog("User agent " + userAgent.Identifier + " registered.");

                OnUserAgentRegistered?.Invoke(userAgent);
            }
        }

        /// <summary>
        /// Returns the agent only if it is stored and was registered less than Timeout seconds ago.
        /// A null entry or an expired entry is removed through UnregisterUserAgent and null is
        /// returned; the same thread may enter the lock again, which Monitor allows. An unknown
        /// identifier returns null with no side effect, and a null identifier makes
        /// Hashtable.ContainsKey throw ArgumentNullException.
        /// </summary>
        public UserAgent GetRegisteredUserAgent(string userAgentIdentifier)
        {
            lock (userAgents.SyncRoot)
            {
                if (userAgents.ContainsKey(userAgentIdentifier))
                {
                    UserAgent userAgent = (UserAgent)userAgents[userAgentIdentifier];
                    if (userAgent == null)
                    {
                        UnregisterUserAgent(userAgentIdentifier);
                        return null;
                    }

                    DateTime lastReplyDateTime = userAgent.LastReplyDateTime;
                    // Example: registered at 10:00:00 and checked at 10:00:20 gives 20 s, which is
                    // not below 15, so the agent is dropped.
                    TimeSpan lastCallTimeSpan = DateTime.Now - lastReplyDateTime;
                    if (lastCallTimeSpan.TotalSeconds < Timeout)
                        return userAgent;

                    UnregisterUserAgent(userAgentIdentifier);
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Compares Name and login after ToLower, so "Admin" matches "admin". It returns the first
        /// match in hashtable order and does not apply the expiry check. login must not be null.
        /// </summary>
        public UserAgent GetRegisteredUserAgentByLogin(string login)
        {
            lock (userAgents.SyncRoot)
            {
                foreach (UserAgent userAgent in userAgents.Values)
                {
                    if (userAgent.Name.ToLower() == login.ToLower())
                        return userAgent;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first stored agent flagged IsConsoleSession, without the expiry check.
        /// StartConsoleSession polls this through WaitForUserAgent.
        /// </summary>
        public UserAgent GetRegisteredUserAgentByActiveConsoleSession()
        {
            lock (userAgents.SyncRoot)
            {
                foreach (UserAgent userAgent in userAgents.Values)
                {
                    if (userAgent.IsConsoleSession)
                        return userAgent;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts all stored entries, including expired ones that no lookup has removed yet.
        /// </summary>
        public int UserAgentsCount { get { return userAgents.Count; } }

        /// <summary>
        /// Removal and logging happen under the lock. OnUserAgentUnregistered is raised on a
        /// thread-pool task, so handlers run without the lock and the caller does not wait for
        /// them. Exceptions from the handler are only logged.
        /// </summary>
        public void UnregisterUserAgent(string userAgentIdentifier)
        {
            lock (userAgents.SyncRoot)
            {
                if (userAgents.ContainsKey(userAgentIdentifier))
                {
                    userAgents.Remove(userAgentIdentifier);

                    WriteLog("User agent " + userAgentIdentifier + " unregistered");

                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            OnUserAgentUnregistered(userAgentIdentifier);
                        }
                        catch (Exception ex)
                        {
                            WriteLog(ex.Message);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Returns the screenshot of the first agent, in key order, whose IsActive is set. It
        /// returns null when no agent is active or that agent's screenshot fails; other active
        /// agents are not tried.
        /// </summary>
        public byte[] GetDefaultScreenshot()
        {
            foreach (string id in GetRegisteredIdentifiers())
            {
                UserAgent userAgent = (UserAgent)userAgents[id];
                if (userAgent.IsActive)
                    return GetScreenshot(userAgent.Identifier);
            }

            return null;
        }

        /// <summary>
        /// Goes through GetRegisteredUserAgent, so an expired agent is removed rather than queried.
        /// Any callback failure, such as a faulted channel, is logged and gives null.
        /// </summary>
        public byte[] GetScreenshot(string userAgentIdentifier)
        {
            if (userAgentIdentifier == null)
                return null;

            try
            {
                UserAgent userAgent = GetRegisteredUserAgent(userAgentIdentifier);

                if (userAgent == null || userAgent.Callback == null)
                    return null;

                return userAgent.Callback.GetScreenshot();
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Calls GetRegisteredUserAgent only for its side effect of removing expired or null
        /// entries.
        /// </summary>
        public void ClearExpiredUserAgents()
        {
            foreach (string id in GetRegisteredIdentifiers())
                GetRegisteredUserAgent(id);
        }

        /// <summary>
        /// Sends Stop to each live agent and then unregisters it. If Stop throws, the exception is
        /// swallowed and the agent stays registered until it expires.
        /// </summary>
        public void StopAllUserAgents()
        {
            foreach (string id in GetRegisteredIdentifiers())
            {
                try
                {
                    UserAgent userAgent = GetRegisteredUserAgent(id);
                    if (userAgent != null && userAgent.Callback != null)
                    {
                        userAgent.Callback.Stop();
                        UnregisterUserAgent(id);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// With an identifier, only that agent's desktop is locked; with null or empty, every live
        /// agent's desktop is. Exceptions are swallowed for each agent, so one broken channel does
        /// not stop the rest.
        /// </summary>
        public void Lock(string userAgentId = null)
        {
            List<string> ids;

            if (!string.IsNullOrEmpty(userAgentId))
            {
                ids = new List<string>();
                ids.Add(userAgentId);
            }
            else
            {
                ids = GetRegisteredIdentifiers();
            }

            foreach (string id in ids)
            {
                try
                {
                    UserAgent userAgent = GetRegisteredUserAgent(id);
                    if (userAgent != null && userAgent.Callback != null)
                        userAgent.Callback.LockDesktop();
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns a snapshot of the live agents; expired ones are removed along the way.
        /// </summary>
        public UserAgent[] GetRegisteredUserAgents()
        {
            List<UserAgent> result = new List<UserAgent>();
            foreach (string id in GetRegisteredIdentifiers())
            {
                UserAgent userAgent = GetRegisteredUserAgent(id);
                if (userAgent != null)
                    result.Add(userAgent);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns false when no handler is subscribed. Otherwise it picks a source name for the
        /// request and returns the handler's answer. If no usable name is found, the thrown
        /// exception is logged and false is returned.
        /// </summary>
        public bool RequestSupport(string userAgentIdentifier, string message, int priority)
        {
            try
            {
                if (OnRequestSupport == null)
                    return false;

                UserAgent userAgent = GetRegisteredUserAgent(userAgentIdentifier);

                string source = userAgent?.Name;

                if (string.IsNullOrWhiteSpace(source))
                {
                    // Used when the agent is unknown, expired or unnamed. Replace removes every
                    // occurrence, not just the prefix: "support-abc" gives "abc", and
                    // "support-a-support-b" gives "a-b".
                    if (!string.IsNullOrWhiteSpace(userAgentIdentifier) && userAgentIdentifier.StartsWith("support-"))
                        source = userAgentIdentifier.Replace("support-", string.Empty);
                }

                if (string.IsNullOrWhiteSpace(source))
                    throw new Exception("Invalid user agent name.");

                if (OnRequestSupport != null)
                    return OnRequestSupport(source, message, priority);
            }
            catch (Exception ex)
            {
                WriteLog("Request support error: " + ex);
            }
            return false;
        }

        public void DoSendCtrlAltDelete()
        {
            if (OnSendCtrlAltDelete != null)
                OnSendCtrlAltDelete();
        }

        public void ChangeRemoteControlAccess(bool disabled)
        {
            OnRemoteControlAccessChange?.Invoke(disabled);
        }

        /// <summary>
        /// Forwards the chat only when the identifier belongs to a live agent; otherwise, or if the
        /// handler throws, it returns false.
        /// </summary>
        public bool SendChatMessageFromUserAgent(string userAgentIdentifier, string message)
        {
            try
            {
                if (OnSendChatMessage != null && GetRegisteredUserAgent(userAgentIdentifier) != null)
                    return OnSendChatMessage(userAgentIdentifier, message);
            }
            catch (Exception ex)
            {
                WriteLog("Request support error: " + ex);
            }
            return false;
        }

        /// <summary>
        /// Expired agents met during the search are removed as a side effect.
        /// </summary>
        public bool HasConsoleUserSession()
        {
            UserAgent userAgent = GetConsoleUserAgent();
            return userAgent != null;
        }

        /// <summary>
        /// Blocks the calling thread for five seconds before doing anything. It then tells the
        /// console agent to move its main form and asks each live agent to refresh its instance
        /// name. The refresh step runs if the move throws, but not when no console agent is found,
        /// because that case returns early.
        /// </summary>
        public void MoveMainFormToNewDesktop()
        {
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));

            try
            {
                UserAgent userAgent = GetConsoleUserAgent();
                if (userAgent == null || userAgent.Callback == null)
                {
                    WriteLog("No console agent...");
                    return;
                }

                userAgent.Callback.MoveMainForm();
                WriteLog("Successfully send move command to user agent.");
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }

            try
            {
                foreach (string id in GetRegisteredIdentifiers())
                {
                    try
                    {
                        UserAgent userAgent = GetRegisteredUserAgent(id);
                        userAgent?.Callback?.RefreshInstanceName();
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Asks the first live agent whose SessionId matches to check the conditions. If that agent
        /// throws, the error is logged and the search moves on to the next matching agent. Null
        /// means no matching agent answered.
        /// </summary>
        public System.Collections.Generic.ICollection<ProcessStatus> GetProcessStatuses(int sessionId, System.Collections.Generic.ICollection<ProcessCondition> conditions)
        {
            try
            {
                foreach (string id in GetRegisteredIdentifiers())
                {
                    try
                    {
                        UserAgent userAgent = GetRegisteredUserAgent(id);
                        if (userAgent?.Callback != null && userAgent.SessionId == sessionId)
                        {
                            return userAgent.Callback.CheckForProcessStatuses(conditions);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }

                WriteLog($"Cannot check for process statuses in session {sessionId} because the user agent is not running.");

                return null;
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Uses the lookup without the expiry check, so a stored but stale agent can be picked.
        /// Exceptions from TerminateSession reach the caller.
        /// </summary>
        public bool TerminateSessions(int sessionId)
        {
            UserAgent userAgent = GetRegisteredUserAgentBySessionId(sessionId);
            if (userAgent?.Callback != null)
            {
                WriteLog("TerminateSessions for " + sessionId.ToString());
                return userAgent.Callback.TerminateSession();
            }
            WriteLog("TerminateSessions for " + sessionId.ToString() + " NOT FOUND");
            return false;
        }

        #region Private Methods

        /// <summary>
        /// Returns the first live agent flagged IsConsoleSession; unlike
        /// GetRegisteredUserAgentByActiveConsoleSession, it applies the expiry check.
        /// </summary>
        private UserAgent GetConsoleUserAgent()
        {
            foreach (string id in GetRegisteredIdentifiers())
            {
                UserAgent userAgent = GetRegisteredUserAgent(id);
                if (userAgent != null && userAgent.IsConsoleSession)
                    return userAgent;
            }

            return null;
        }

        /// <summary>
        /// Copies the keys under the lock. Callers can then call GetRegisteredUserAgent, which may
        /// remove entries, without changing the hashtable while it is being enumerated.
        /// </summary>
        private List<string> GetRegisteredIdentifiers()
        {
            List<string> identifiers = new List<string>();
            lock (userAgents.SyncRoot)
            {
                foreach (string identifier in userAgents.Keys)
                    identifiers.Add(identifier);
            }

            return identifiers;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears the table and sets its reference to null under its own lock. Registry methods
        /// cannot be used on this instance afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true) // Dispose
            {
                if (userAgents != null)
                {
                    lock (userAgents.SyncRoot)
                    {
                        userAgents.Clear();
                        userAgents = null;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes to TraceLog under the "LocalServer" category; debugOnly marks messages sent only
        /// as debug output.
        /// </summary>
        private static void WriteLog(string message, bool debugOnly = false)
        {
            TraceLog.Trace("LocalServer", message, debugOnly);
        }

        /// <summary>
        /// Does nothing when neither the flag nor the hash has changed. Otherwise it stores both
        /// and sends the flag to each live agent; the hash itself is not sent from here. A failure
        /// on one agent is logged and the rest still get the change.
        /// </summary>
        internal void DefaultCustomTrayIcon(bool useCustomTrayIcon, string tryIconHash)
        {
            if (this.useCustomTrayIcon == useCustomTrayIcon && this.tryIconHash == tryIconHash)
                return;

            this.useCustomTrayIcon = useCustomTrayIcon;
            this.tryIconHash = tryIconHash;

            foreach (string id in GetRegisteredIdentifiers())
            {
                UserAgent userAgent = GetRegisteredUserAgent(id);
                if (userAgent != null && userAgent.Callback != null)
                {
                    try
                    {
                        if (useCustomTrayIcon)
                            userAgent.Callback.SetTrayIconToCustom();
                        else
                            userAgent.Callback.SetTrayIconToDefault();
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the state is unchanged. Otherwise it stores the state and shows or
        /// hides the icon on each live agent, logging failures for each agent.
        /// </summary>
        internal void EnableDisableTrayIcon(bool enable)
        {
            if (trayIconEnabled == enable)
                return;

            trayIconEnabled = enable;

            foreach (string id in GetRegisteredIdentifiers())
            {
                UserAgent userAgent = GetRegisteredUserAgent(id);
                if (userAgent != null && userAgent.Callback != null)
                {
                    try
                    {
                        if (enable)
                            userAgent.Callback.SetTrayIconVisible();
                        else
                            userAgent.Callback.SetTrayIconHidden();
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Broadcasts the settings to each live agent; a failure on one agent is logged and does
        /// not stop the others.
        /// </summary>
        public void SetRebootPromptVisibility(Types.RebootPrompt.RebootPromptSettings rebootPromptSettings)
        {
            foreach (string id in GetRegisteredIdentifiers())
            {
                UserAgent userAgent = GetRegisteredUserAgent(id);
                if (userAgent != null && userAgent.Callback != null)
                {
                    try
                    {
                        userAgent.Callback.SetRebootPromptVisibility(rebootPromptSettings);
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Raises the event only for a live registered agent; handler exceptions are logged.
        /// </summary>
        public void RebootPromptActionSelected(string userAgentIdentifier, Types.RebootPrompt.RebootPromptSelectedAction selectedAction)
        {
            try
            {
                if (OnRebootPromptActionSelected != null && GetRegisteredUserAgent(userAgentIdentifier) != null)
                    OnRebootPromptActionSelected(userAgentIdentifier, selectedAction);
            }
            catch (Exception ex)
            {
                WriteLog("Request support error: " + ex);
            }
        }

        /// <summary>
        /// Uses ForEachUserAgent, so each live agent gets the settings and a failure on one is
        /// logged without stopping the loop.
        /// </summary>
        internal void ChangeAgentSettings(SystemTrayMenuSettings settings)
        {
            ForEachUserAgent(ua => ua.ChangeAgentSettings(settings));
        }

        /// <summary>
        /// Returns true as soon as the callback returns. Exceptions from the channel reach the
        /// caller.
        /// </summary>
        internal bool SendChatMessageToUserAgent(string clientIdentifier, string message, string from)
        {
            UserAgent userAgent = GetRegisteredUserAgent(clientIdentifier);
            if (userAgent != null && userAgent.Callback != null)
            {
                userAgent.Callback.SendChatMessageToUserAgent(message, from);
                return true;
            }

            return false;
        }

        internal void StopChat(string clientIdentifier)
        {
            UserAgent userAgent = GetRegisteredUserAgent(clientIdentifier);
            if (userAgent != null && userAgent.Callback != null)
                userAgent.Callback.StopChat();
        }

        /// <summary>
        /// Polls every 200 ms for up to 25 seconds for a console-session agent, so an agent that
        /// registers during the wait is still used.
        /// </summary>
        public bool StartConsoleSession(RDStartArguments arguments)
        {
            if (arguments == null)
                return false;

            UserAgent userAgent = WaitForUserAgent(GetRegisteredUserAgentByActiveConsoleSession, 25000);
            return userAgent != null && StartRemoteDesktop(userAgent, arguments);
        }

        /// <summary>
        /// Looks up the agent identifier from the argument settings right away, without waiting. An
        /// unknown or expired agent gives false.
        /// </summary>
        public bool StartRDSession(RDStartArguments arguments)
        {
            if (arguments == null)
                return false;

            UserAgent userAgent = GetRegisteredUserAgent(arguments.Settings._s._s.AgentId);
            return StartRemoteDesktop(userAgent, arguments);
        }

        /// <summary>
        /// Returns true only when the StartRemoteDesktop callback completes without throwing.
        /// Failures log only the exception message.
        /// </summary>
        bool StartRemoteDesktop(UserAgent userAgent, RDStartArguments arguments)
        {
            WriteLog("StartRemoteDesktop called for " + userAgent?.Name, true);
            if (userAgent != null && userAgent.Callback != null)
            {
                try
                {
                    userAgent.Callback.StartRemoteDesktop(arguments);
                    WriteLog("StartRemoteDesktop user agent callback started", true);
                    return true;
                }
                catch (Exception ex)
                {
                    WriteLog(ex.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Waits up to 15 seconds for an agent whose Name matches login. key is set to its
        /// identifier whenever one is found, even if it has no callback and false is returned.
        /// Unlike StartRemoteDesktop, callback exceptions reach the caller.
        /// </summary>
        public bool StartPrivateSession(RDStartArguments arguments, string login, out string key)
        {
            key = null;

            if (arguments == null)
                return false;

            UserAgent userAgent = WaitForUserAgent(()=> GetRegisteredUserAgentByLogin(login), 15000);

            if (userAgent != null)
            {
                key = userAgent.Identifier;

                if (userAgent.Callback != null)
                {
                    userAgent.Callback.StartRemoteDesktop(arguments);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls getUserAgent once at once, then every 200 ms until it gets a result or the time
        /// runs out. With 15000 ms that is at most about 75 more calls, and the last one can come
        /// slightly after the deadline. UtcNow keeps the elapsed time free of local clock changes
        /// such as daylight saving.
        /// </summary>
        UserAgent WaitForUserAgent(Func<UserAgent> getUserAgent, int delayMiliseconds)
        {
            var agent = getUserAgent();

            var startDateTime = DateTime.UtcNow;

            while (agent == null && (DateTime.UtcNow - startDateTime).TotalMilliseconds < delayMiliseconds)
            {
                System.Threading.Thread.Sleep(200);
                agent = getUserAgent();
            }

            return agent;
        }

        /// <summary>
        /// Stops at the first agent that returns false or throws, and returns false; agents after
        /// it are not asked. It returns true when every live agent agreed, or when there are none.
        /// </summary>
        internal bool UnloadRemoteDesktopDlls()
        {
            foreach (string id in GetRegisteredIdentifiers())
            {
                try
                {
                    UserAgent userAgent = GetRegisteredUserAgent(id);
                    if (userAgent != null && userAgent.Callback != null)
                    {
                        if (!userAgent.Callback.UnloadRemoteDesktopDlls())
                            return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Handler exceptions are logged and not passed back to the calling agent.
        /// </summary>
        public void ReportErrors(string userAgentIdentifier, ErrorCode errorCode, string stack)
        {
            try
            {
                OnReportErrors?.Invoke(userAgentIdentifier, errorCode, stack);
            }
            catch (Exception ex)
            {
                WriteLog("OnReportErrors error: " + ex);
            }
        }

        public bool ReportUnexpected(string userAgentIdentifier, Types.Unexpected.Collect.EventEntry entry)
        {
            try
            {
                // A missing handler gives null, which the ?? turns into true.
                return OnUnexpected?.Invoke(userAgentIdentifier, entry) ?? true;
            }
            catch (Exception ex)
            {
                WriteLog("OnLog error: " + ex);
            }

            return true;
        }


        public void RemoteControlReportEventRequest(string userAgentIdentifier, Types.RD.Event.ReportEventRequest request)
        {
            OnRemoteControlReportEvent?.Invoke(userAgentIdentifier, request);
        }

        public void RemoteControlReportConnectionSuccess(string rcSessionIdentifier)
        {
            OnRemoteControlConnectionSuccess?.Invoke(rcSessionIdentifier);
        }

        /// <summary>
        /// Skips agents that are expired or have no callback. Exceptions are logged with the
        /// agent's name, and the loop continues.
        /// </summary>
        void ForEachUserAgent(Action<ILocalServerCallback> userAgentAction)
        {
            if (userAgentAction == null)
                return;

            foreach (string id in GetRegisteredIdentifiers())
            {
                UserAgent userAgent = GetRegisteredUserAgent(id);
                if (userAgent?.Callback != null)
                {
                    try
                    {
                        userAgentAction(userAgent.Callback);
                    }
                    catch (Exception ex)
                    {
                        WriteLog($"Exception for {userAgent.Name}: {ex}");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the idle time from the first live agent whose SessionId matches. If none answers
        /// it returns TimeSpan.MaxValue, which compares as longer than any idle limit.
        /// </summary>
        public TimeSpan GetUserIdleTime(int sessionId)
        {
            foreach (string id in GetRegisteredIdentifiers())
            {
                try
                {
                    UserAgent userAgent = GetRegisteredUserAgent(id);
                    if (userAgent?.Callback != null && userAgent.SessionId == sessionId)
                    {
                        return userAgent.Callback.GetUserIdleTime();
                    }
                }
                catch (Exception ex)
                {
                    WriteLog(ex.ToString());
                }
            }

            WriteLog($"Cannot check for GetUserIdleTime in session {sessionId} because the user agent is not running.");

            return TimeSpan.MaxValue;
        }

        /// <summary>
        /// Returns the first stored agent with a matching SessionId, without the expiry check.
        /// </summary>
        private UserAgent GetRegisteredUserAgentBySessionId(int sessionId)
        {
            lock (userAgents.SyncRoot)
            {
                foreach (UserAgent userAgent in userAgents.Values)
                {
                    if (userAgent.SessionId == sessionId)
                        return userAgent;
                }
            }
            return null;
        }
    }
}
