namespace Properties
{
    /// <summary>
    /// The remote session manager's texts.
    /// </summary>
    internal static class Resources
    {
        internal const string _UpdateClientMessage = "Please update the remote control client to start this session.";
        internal const string StartSessionUsingCertificate = "Start session using certificate for ";
        internal const string _AuthenticateIdentity = "Authenticate identity";
    }
}
