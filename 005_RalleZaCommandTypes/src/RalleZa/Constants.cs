namespace RalleZa
{
    /// <summary>
    /// Fixed values the programs share.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// How a '|' between request arguments arrives from the server (as an XML character
        /// reference), and the '|' the agent splits on.
        /// </summary>
        public const string RequestArgumentsSeparatorRaw = "&#124;";
        public const string RequestArgumentsSeparatorEncoded = "|";

        /// <summary>
        /// Between a notification type and the object it is about, in a notification identifier.
        /// </summary>
        public const string LogKeyValueSeparator = ":";

        /// <summary>
        /// A value the agent could not read, as it reports it.
        /// </summary>
        public const string NOT_AVAILABLE = "N/A";

        /// <summary>
        /// The remote-control web socket endpoint is WebSocketSecureProtocol + server +
        /// WebSocketUrlCrdPath; without a server of its own an account uses one of 20 hosts of
        /// the brand's domain (DefaultCrdEndpointFormat with the host number and the domain), or
        /// DefaultCrdRootDomain + domain when no account name is known.
        /// </summary>
        public const string WebSocketSecureProtocol = "wss://";
        public const string WebSocketUrlCrdPath = "/crd";
        public const string DefaultCrdRootDomain = WebSocketSecureProtocol + "crd.";
        public const string DefaultCrdEndpointFormat = WebSocketSecureProtocol + "crd{0}.{1}" + WebSocketUrlCrdPath;
    }
}
