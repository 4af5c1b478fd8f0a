using System;
using System.Collections.Generic;
using RalleZa.CommandTypes;
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RebootPrompt;
using RalleZa.Types.Unexpected.Collect;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The agent's local server, which the tray helpers of the user sessions register with. The
    /// events tell what the users ask for; the calls reach one agent (by its identifier) or all.
    /// An event's first string is the identifier of the agent it came from; for a support request,
    /// the name of the agent's user.
    /// </summary>
    public interface IServer
    {
        event Func<string, SupportRequestNotification, bool> OnRequestSupport;
        event Func<string, string, bool> OnSendChatMessage;
        event Action OnSendCtrlAltDelete;
        event Action<string, RebootPromptSelectedAction> OnRebootPromptActionSelected;
        event Action<bool> OnRemoteControlAccessChange;
        event Action<string, ErrorCode, string> OnReportErrors;
        event Func<string, EventEntry, bool> OnUnexpected;
        event Action<string, ReportEventRequest> OnRemoteControlReportEvent;
        event Action<string, int, bool> OnRemoteControlConnectionSuccess;
        event Action<string> OnUserAgentUnregistered;
        event Action<UserAgent> OnUserAgentRegistered;
        event Action<int> OnSessionEnding;

        int ClientsCount { get; }

        /// <summary>Opens the server at the local channel's address.</summary>
        void Start();

        void Stop();

        void StopAllClients();

        /// <summary>Locks the desktop of the given agent, or of all agents.</summary>
        void Lock(string userAgentId = null);

        byte[] GetScreenshot(string clientIdentifier);

        UserAgent[] GetRegisteredUserAgents();

        UserAgent GetRegisteredUserAgent(string userAgentIdentifier);

        void EnableDisableTrayIcon(bool enable);

        void ChangeAgentSettings(SystemTrayMenuSettings settings);

        /// <summary>Shows, refreshes or closes the reboot prompt of every agent.</summary>
        void SetRebootPromptVisibility(RebootPromptSettings settings);

        bool HasConsoleUserSession();

        void MoveMainFormToNewDesktop();

        bool UnloadRemoteDesktopDlls();

        bool TerminateSessions(int sessionId);

        bool StartConsoleSession(RDStartArguments arguments);

        bool StartRDSession(RDStartArguments arguments);

        bool StartPrivateSession(RDStartArguments arguments, string login, out string key);

        ICollection<ProcessStatus> GetProcessStatuses(int sessionId, ICollection<ProcessCondition> conditions);
    }
}
