using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.CommandTypes;
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RebootPrompt;
using RalleZa.Types.Unexpected.Collect;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The agent's local server: a <see cref="LocalServer"/> served at the local channel's server
    /// address from Start to Stop. The tray icon starts shown or hidden, custom or default, as the
    /// runtime settings say.
    /// </summary>
    public sealed class Server : IServer, IDisposable
    {
        private readonly LocalServer localServer;
        private readonly LocalServerHost host;

        public Server(IRuntimeSettings settings)
        {
            localServer = new LocalServer(settings.EnableSystemTrayIcon, settings.UseCustomTrayIcon);
            localServer.SupportRequested += (id, request) => OnRequestSupport?.Invoke(id, request) ?? false;
            localServer.OnSendChatMessage += (id, message) => OnSendChatMessage?.Invoke(id, message) ?? false;
            localServer.OnSendCtrlAltDelete += () => OnSendCtrlAltDelete?.Invoke();
            localServer.OnRebootPromptActionSelected += (id, action) => OnRebootPromptActionSelected?.Invoke(id, action);
            localServer.OnRemoteControlAccessChange += disabled => OnRemoteControlAccessChange?.Invoke(disabled);
            localServer.OnReportErrors += (id, errorCode, stack) => OnReportErrors?.Invoke(id, errorCode, stack);
            localServer.OnUnexpected += (id, entry) => OnUnexpected?.Invoke(id, entry) ?? true;
            localServer.OnRemoteControlReportEvent += (id, request) => OnRemoteControlReportEvent?.Invoke(id, request);
            localServer.RemoteControlConnected += (id, sessionId, complete) => OnRemoteControlConnectionSuccess?.Invoke(id, sessionId, complete);
            localServer.OnUserAgentUnregistered += id => OnUserAgentUnregistered?.Invoke(id);
            localServer.OnUserAgentRegistered += agent => OnUserAgentRegistered?.Invoke(agent as UserAgent);
            localServer.SessionEnded += sessionId => OnSessionEnding?.Invoke(sessionId);
            host = new LocalServerHost(localServer, () => LocalChannel.ServerAddress);
        }

        public event Func<string, SupportRequestNotification, bool> OnRequestSupport;
        public event Func<string, string, bool> OnSendChatMessage;
        public event Action OnSendCtrlAltDelete;
        public event Action<string, RebootPromptSelectedAction> OnRebootPromptActionSelected;
        public event Action<bool> OnRemoteControlAccessChange;
        public event Action<string, ErrorCode, string> OnReportErrors;
        public event Func<string, EventEntry, bool> OnUnexpected;
        public event Action<string, ReportEventRequest> OnRemoteControlReportEvent;
        public event Action<string, int, bool> OnRemoteControlConnectionSuccess;
        public event Action<string> OnUserAgentUnregistered;
        public event Action<UserAgent> OnUserAgentRegistered;
        public event Action<int> OnSessionEnding;

        public int ClientsCount => localServer.UserAgentsCount;

        public void Start()
        {
            host.Start();
        }

        public void Stop()
        {
            host.Stop();
        }

        public void StopAllClients()
        {
            localServer.StopAllUserAgents();
        }

        public void Lock(string userAgentId = null)
        {
            localServer.Lock(userAgentId);
        }

        public byte[] GetScreenshot(string clientIdentifier)
        {
            return localServer.GetScreenshot(clientIdentifier);
        }

        public UserAgent[] GetRegisteredUserAgents()
        {
            return localServer.GetRegisteredUserAgents().OfType<UserAgent>().ToArray();
        }

        public UserAgent GetRegisteredUserAgent(string userAgentIdentifier)
        {
            return localServer.GetRegisteredUserAgent(userAgentIdentifier) as UserAgent;
        }

        public void EnableDisableTrayIcon(bool enable)
        {
            localServer.EnableDisableTrayIcon(enable);
        }

        public void ChangeAgentSettings(SystemTrayMenuSettings settings)
        {
            localServer.ChangeAgentSettings(settings);
        }

        public void SetRebootPromptVisibility(RebootPromptSettings settings)
        {
            localServer.SetRebootPromptVisibility(settings);
        }

        public bool HasConsoleUserSession()
        {
            return localServer.HasConsoleUserSession();
        }

        public void MoveMainFormToNewDesktop()
        {
            localServer.MoveMainFormToNewDesktop();
        }

        public bool UnloadRemoteDesktopDlls()
        {
            return localServer.UnloadRemoteDesktopDlls();
        }

        public bool TerminateSessions(int sessionId)
        {
            return localServer.TerminateSessions(sessionId);
        }

        public bool StartConsoleSession(RDStartArguments arguments)
        {
            return localServer.StartConsoleSession(arguments);
        }

        public bool StartRDSession(RDStartArguments arguments)
        {
            return localServer.StartRDSession(arguments);
        }

        public bool StartPrivateSession(RDStartArguments arguments, string login, out string key)
        {
            return localServer.StartPrivateSession(arguments, login, out key);
        }

        public ICollection<ProcessStatus> GetProcessStatuses(int sessionId, ICollection<ProcessCondition> conditions)
        {
            return localServer.GetProcessStatuses(sessionId, conditions);
        }

        public void Dispose()
        {
            host.Dispose();
            localServer.Dispose();
        }
    }
}
