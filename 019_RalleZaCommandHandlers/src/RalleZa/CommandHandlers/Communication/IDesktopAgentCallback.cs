using System;
using RalleZa.Types;
using RalleZa.Types.RebootPrompt;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The tray helper's side of its session agent: handlers for what the agent's server asks of
    /// the session, and the calls that keep the helper registered with the server.
    /// </summary>
    public interface IDesktopAgentCallback
    {
        /// <summary>The server asks the helper to end.</summary>
        void AddSignalHandler(Action handler);

        void RemoveSignalHandler(Action handler);

        /// <summary>The tray icon is to be shown (true) or hidden.</summary>
        void AddFlagChangedHandler(Action<bool> handler);

        void RemoveFlagChangedHandler(Action<bool> handler);

        /// <summary>The tray icon is to be the custom one (true) or the default one.</summary>
        void AddStateChangedHandler(Action<bool> handler);

        void RemoveStateChangedHandler(Action<bool> handler);

        /// <summary>A chat message: the sender, then the text.</summary>
        void AddStringPairHandler(Action<string, string> handler);

        void RemoveStringPairHandler(Action<string, string> handler);

        /// <summary>The chat has been ended on the other side.</summary>
        void AddNotifyHandler(Action handler);

        void RemoveNotifyHandler(Action handler);

        /// <summary>A question to the user: the text, whether it is accepted when unanswered, and
        /// what to do on yes and on no.</summary>
        void AddPromptHandler(Action<string, bool, Action, Action> handler);

        void RemovePromptHandler(Action<string, bool, Action, Action> handler);

        void AddSystemTrayMenuHandler(Action<SystemTrayMenuSettings> handler);

        void RemoveSystemTrayMenuHandler(Action<SystemTrayMenuSettings> handler);

        void AddRebootPromptHandler(Action<RebootPromptSettings> handler);

        void RemoveRebootPromptHandler(Action<RebootPromptSettings> handler);

        /// <summary>Connects to the agent's server; the agent registers with the first renewal.</summary>
        void NotifyStateRefresh();

        /// <summary>Registers this session's agent, or renews its registration (the server drops an
        /// agent silent for 15 seconds), connecting again when the connection was lost.</summary>
        void NotifyShutdownRequested();

        /// <summary>Unregisters the agent and closes the connection.</summary>
        void NotifySessionClosed();

        /// <summary>Writes a trace line of the helper to the agent's trace log.</summary>
        void ShowNotification(string source, string message);
    }
}
