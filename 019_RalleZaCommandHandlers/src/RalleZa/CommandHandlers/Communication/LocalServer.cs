using System;
using System.Linq;
using System.ServiceModel;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The service object of a local server. Registration, expiry and the calls to the agents come
    /// from the command types' local server; this adds what the newer contract carries: typed
    /// support requests, the session of a remote control connection, session ends, traces and
    /// ad-hoc script results, and the tray icon visibility that the server changes while agents are
    /// registered.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LocalServer : RalleZa.CommandTypes.LocalServer, ILocalServer
    {
        private readonly bool initialTrayIconEnabled;
        private bool trayIconEnabled;

        public LocalServer(bool trayIconEnabled, bool useCustomTrayIcon)
            : base(trayIconEnabled, useCustomTrayIcon)
        {
            initialTrayIconEnabled = this.trayIconEnabled = trayIconEnabled;
        }

        /// <summary>Raised with the name of the user who asks for support.</summary>
        public event Func<string, SupportRequestNotification, bool> SupportRequested;

        /// <summary>Raised with the agent's identifier, its session and whether the connection is complete.</summary>
        public event Action<string, int, bool> RemoteControlConnected;

        /// <summary>Raised with the session of the agent whose session ends.</summary>
        public event Action<int> SessionEnded;

        public event Action<AutomationAdHocExecutionResult> RunScriptResultSet;

        public void RegisterUserAgent(UserAgent userAgent)
        {
            if (userAgent == null)
            {
                return;
            }
            bool isNew = GetRegisteredUserAgent(userAgent.Identifier) == null;
            base.RegisterUserAgent(userAgent);
            if (!isNew || userAgent.Callback == null)
            {
                return;
            }
            // The base server greets a new agent with the icon visibility it was created with; a
            // change since then follows.
            try
            {
                if (trayIconEnabled != initialTrayIconEnabled)
                {
                    SetTrayIconVisible(userAgent.Callback, trayIconEnabled);
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// The request is raised with the name of the agent's user; a support form, which runs
        /// without registering, names itself "support-" and its user.
        /// </summary>
        public bool RequestSupport(string userAgentIdentifier, SupportRequestNotification request)
        {
            try
            {
                Func<string, SupportRequestNotification, bool> handler = SupportRequested;
                if (handler == null || request == null)
                {
                    return false;
                }
                string source = GetRegisteredUserAgent(userAgentIdentifier)?.Name;
                if (string.IsNullOrWhiteSpace(source) && userAgentIdentifier != null && userAgentIdentifier.StartsWith("support-"))
                {
                    source = userAgentIdentifier.Substring("support-".Length);
                }
                if (string.IsNullOrWhiteSpace(source))
                {
                    throw new Exception("Invalid user agent name.");
                }
                return handler(source, request);
            }
            catch (Exception ex)
            {
                WriteLog("Request support error: " + ex);
            }
            return false;
        }

        public void RemoteControlReportConnectionSuccess(string userAgentIdentifier, bool complete)
        {
            RalleZa.CommandTypes.UserAgent userAgent = GetRegisteredUserAgent(userAgentIdentifier);
            RemoteControlConnected?.Invoke(userAgentIdentifier, userAgent?.SessionId ?? -1, complete);
        }

        public void SessionEnding(string userAgentIdentifier)
        {
            RalleZa.CommandTypes.UserAgent userAgent = GetRegisteredUserAgent(userAgentIdentifier);
            if (userAgent != null)
            {
                SessionEnded?.Invoke(userAgent.SessionId);
            }
        }

        public void Trace(string source, string message)
        {
            TraceLog.Trace(source, message, false);
        }

        public void SetRunScriptResult(AutomationAdHocExecutionResult result)
        {
            RunScriptResultSet?.Invoke(result);
        }

        /// <summary>
        /// Shows or hides the tray icon of every agent, and of the agents that register later.
        /// </summary>
        public void EnableDisableTrayIcon(bool enable)
        {
            if (trayIconEnabled == enable)
            {
                return;
            }
            trayIconEnabled = enable;
            ForEachUserAgent(callback => SetTrayIconVisible(callback, enable));
        }

        public void ChangeAgentSettings(SystemTrayMenuSettings settings)
        {
            ForEachUserAgent(callback => callback.ChangeAgentSettings(settings));
        }

        /// <summary>
        /// Sends the message to every agent as a chat message from the given sender.
        /// </summary>
        public void SendMessageToAll(string from, string message)
        {
            ForEachUserAgent(callback => callback.SendChatMessageToUserAgent(message, from));
        }

        /// <summary>
        /// True when every agent has unloaded its remote desktop libraries; false at the first that
        /// did not or could not be asked.
        /// </summary>
        public bool UnloadRemoteDesktopDlls()
        {
            foreach (RalleZa.CommandTypes.UserAgent userAgent in GetRegisteredUserAgents())
            {
                try
                {
                    if (userAgent.Callback != null && !userAgent.Callback.UnloadRemoteDesktopDlls())
                    {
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

        private static void SetTrayIconVisible(RalleZa.CommandTypes.ILocalServerCallback callback, bool visible)
        {
            if (visible)
            {
                callback.SetTrayIconVisible();
            }
            else
            {
                callback.SetTrayIconHidden();
            }
        }

        private void ForEachUserAgent(Action<RalleZa.CommandTypes.ILocalServerCallback> action)
        {
            foreach (RalleZa.CommandTypes.UserAgent userAgent in GetRegisteredUserAgents().Where(agent => agent.Callback != null))
            {
                try
                {
                    action(userAgent.Callback);
                }
                catch (Exception ex)
                {
                    WriteLog($"Exception for {userAgent.Name}: {ex}");
                }
            }
        }

        private static void WriteLog(string message)
        {
            TraceLog.Trace("LocalServer", message, false);
        }
    }
}
