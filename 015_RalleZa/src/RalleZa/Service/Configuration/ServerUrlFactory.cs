namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The address of the server's services. The secure server is reached over HTTPS, the plain
    /// one over HTTP; callers add the path of a service (such as /v3/communication/...) to it.
    /// </summary>
    public static class ServerUrlFactory
    {
        /// <summary>
        /// The server a user set: an address with a scheme is kept as given, a bare host (and
        /// port) gets the scheme of the channel. A closing slash is dropped.
        /// </summary>
        public static string BuildCustomUrl(string server, bool secure)
        {
            string address = server.Trim().TrimEnd('/');
            return address.Contains("://") ? address : (secure ? "https://" : "http://") + address;
        }

        /// <summary>
        /// The server of an account: the brand's own server, whatever the account.
        /// </summary>
        public static string BuildUrl(string account, bool secure)
        {
            return BuildCustomUrl(GlobalBrandConfig.Instance.DomainBaseName, secure);
        }
    }
}
