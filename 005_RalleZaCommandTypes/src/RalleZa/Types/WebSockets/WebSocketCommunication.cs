using System;

namespace RalleZa.Types.WebSockets
{
    /// <summary>
    /// The WebSocket channels an agent uses, as flags.
    /// </summary>
    [Flags]
    public enum WebSocketCommunication
    {
        None = 0,
        v1 = 1,
        v1Test = 2,
        RelayUnsecure = 4,
        RelaySecure = 8,
    }
}
