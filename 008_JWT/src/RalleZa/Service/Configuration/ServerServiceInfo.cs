namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The address header the manager's clients send with every call: its name, and the token
    /// whose empty-Guid text is dropped from the value (so the value is the name alone here).
    /// </summary>
    public static class ServerServiceInfo
    {
        public const string ServerNodeKey = "ServerNodeKey";

        public static readonly string TokenKey = System.Guid.Empty.ToString();
    }
}
