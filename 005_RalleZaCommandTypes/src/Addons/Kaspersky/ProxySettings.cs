namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// Common settings for use of Proxy servers
    /// </summary>
    public class ProxySettings
    {
        /// <summary>
        /// Use proxy
        /// </summary>
        public bool UseProxy;
        /// <summary>
        /// Use system proxy settings
        /// </summary>
        public bool UseSystemProxy;
        /// <summary>
        /// The hostname of the proxy server
        /// </summary>
        public string Hostname;
        /// <summary>
        /// The port of the proxy server
        /// </summary>
        public int Port;
        /// <summary>
        /// Whether to use authentication
        /// </summary>
        public bool UseAuthentication;
        /// <summary>
        /// The username
        /// </summary>
        public string ProxyUsername;
        /// <summary>
        /// The password
        /// </summary>
        public string ProxyPassword;
    }
}
