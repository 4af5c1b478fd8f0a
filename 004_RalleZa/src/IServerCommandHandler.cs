using System;
using System.Threading.Tasks;
using RalleZa.CommandHandlers.Communication;

/// <summary>
/// Accepts connections and handles clients of the command server.
/// </summary>
internal interface IServerCommandHandler
{
    void Listen(string address, int port, bool secure);

    void Shutdown();

    void Bind(IServer server, int port);

    void RemoveClient(string clientId);

    /// <summary>
    /// The flag tells a reconnect apart from a first connection.
    /// </summary>
    Task HandleConnectionAsync(IServer server, string connectionId, bool isReconnect);

    Task HandleUserAgentAsync(IServer server, UserAgent userAgent);

    /// <summary>
    /// Runs the action after the given delay.
    /// </summary>
    Task ScheduleAsync(int delay, Action action);
}
