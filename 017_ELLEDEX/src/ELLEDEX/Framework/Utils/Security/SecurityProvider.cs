namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Versions of the message security the server can ask for (MessageSecurityProvider.Version).
    /// </summary>
    public static class SecurityProvider
    {
        /// <summary>
        /// The RSA exchange with the server's public key and signed messages, which a server that
        /// names no version (0) uses.
        /// </summary>
        public const int ERL = 1;
    }
}
