namespace RalleZa.Types
{
    /// <summary>
    /// Lives in RalleZa.Types because its caller imports only that namespace.
    /// </summary>
    public static class WebSocketCommandExtensions
    {
        /// <summary>The header of a WebSocket message: one byte, the command number; a JSON body may follow.</summary>
        public static byte[] GetBytes(this WebSockets.Command command)
        {
            return new[] { (byte)command };
        }
    }
}
