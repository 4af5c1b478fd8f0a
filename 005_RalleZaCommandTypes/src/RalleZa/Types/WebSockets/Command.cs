namespace RalleZa.Types.WebSockets
{
    /// <summary>
    /// Commands the agent sends to the server over its WebSocket channel; the number is the first
    /// byte of each message (see <see cref="RalleZa.Types.WebSocketCommandExtensions"/>).
    /// </summary>
    public enum Command : byte
    {
        SetTerminalState = 1,
        SetTerminalStatus = 2,
        SetPowerShellState = 3,
        SetUserChats = 4,
        SetUserChat = 5,
    }
}
