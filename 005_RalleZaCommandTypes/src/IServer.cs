/*
 * Interface through which callers drive the local user agent server without depending on Server
 * itself. Server implements it by forwarding each method to its hosted LocalServer and re-raising
 * that instance's events, so subscribers here receive user agent requests arriving over the named
 * pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Types;
using RalleZa.Types.Unexpected.Collect;

namespace RalleZa.CommandTypes
{
    /// <summary>
    /// All method calls match those of the local server with an added clientId for specific pc targeting where appropriate.
    /// </summary>
    public interface IServer
    {
        /// <summary>
        /// In Server, a support request or chat message (next line) reports false when no handler
        /// is subscribed.
        /// </summary>
        event Server.RequestSupportDelegate OnRequestSupport;
        event Server.SendChatMessageDelegate OnSendChatMessage;
        event Server.SendCtrlAltDelete OnSendCtrlAltDelete;
        event Server.RemoteControlAccessChangeDelegate OnRemoteControlAccessChange;
        event Server.RemoteControlReportEventDelegate OnRemoteControlReportEvent;
        event LocalServer.ReportErrorsDelegate OnReportErrors;
        /// <summary>
        /// In Server, an unexpected event entry reports true when no handler is subscribed.
        /// </summary>
        event LocalServer.UnexpectedDelegate OnUnexpected;

        /// <summary>
        /// Server returns 0 once disposed, because its local instance is then null.
        /// </summary>
        int ClientsCount { get; }

        void StopAllClients();
        /// <summary>
        /// A null userAgentId locks every registered user agent.
        /// </summary>
        void Lock(string userAgentId = null);
        byte[] GetScreenshot(string clientIdentifier);
        UserAgent[] GetRegisteredUserAgents();
        UserAgent GetRegisteredUserAgent(string userAgentIdentifier);
        void EnableDisableTrayIcon(bool enable);
        void ChangeAgentSettings(SystemTrayMenuSettings settings);
        void DefaultCustomTrayIcon(bool useDefault, string iconHash);
        bool SendChatMessage(string clientIdentifier, string message, string from);
        void StopChat(string clientIdentifier);
        bool StartConsoleSession(RDStartArguments arguments);
        bool StartRDSession(RDStartArguments arguments);
        bool StartPrivateSession(RDStartArguments arguments, string login, out string key);
        bool HasConsoleUserSession();
        void MoveMainFormToNewDesktop();
        ICollection<ProcessStatus> GetProcessStatuses(int sessionId, ICollection<ProcessCondition> conditions);
        bool UnloadRemoteDesktopDlls();
        TimeSpan UserIdleTime(int sessionId);
        bool TerminateSessions(int sessionId);
    }
}
