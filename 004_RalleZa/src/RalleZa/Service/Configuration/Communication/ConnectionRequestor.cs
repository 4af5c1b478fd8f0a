namespace RalleZa.Service.Configuration.Communication
{
    /// <summary>
    /// Who opens a throttled connection to the server (see ConnectionThrottle).
    /// </summary>
    public enum ConnectionRequestor
    {
        Websocket,
        Notification
    }
}
