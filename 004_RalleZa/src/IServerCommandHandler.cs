using System;
using System.Threading.Tasks;
using RalleZa.CommandHandlers.Communication;

/// <summary>
/// Accepts connections and handles clients of the command server.
/// </summary>
internal interface IServerCommandHandler
{
    void OnRemoteControlConnectionSuccess(string connectionId, int sessionId, bool complete);

    void Shutdown();

    void Bind(IServer server, int port);

    void OnRemoteSessionEnded(string sessionId);

    /// <summary>
    /// The flag tells a version 2 (remote-control) request apart from a remote desktop one.
    /// </summary>
    Task StartRemoteControl(IServer server, string arguments, bool isRcArguments);

    Task HandleUserAgentAsync(IServer server, UserAgent userAgent);

    /// <summary>
    /// Runs the action once the ending session's user has left it.
    /// </summary>
    Task OnSessionEnding(int sessionId, Action action);
}
