namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    /// <summary>
    /// One session of this computer and the user logged on to it; UserName is empty when nobody is.
    /// </summary>
    public class UserSessionDetails
    {
        public int SessionId { get; set; }

        public string Domain { get; set; }

        public string UserName { get; set; }

        public WtsConnectState ConnectState { get; set; }

        public LockState LockState { get; set; }
    }
}
