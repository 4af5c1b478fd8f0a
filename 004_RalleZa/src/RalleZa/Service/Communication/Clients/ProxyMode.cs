namespace RalleZa.Service.Communication.Clients
{
    /// <summary>
    /// 0 is SystemProxyOnly, so an unset ProxyMode field means system proxy only. Keep the explicit
    /// numbers if values are stored or sent.
    /// </summary>
    public enum ProxyMode
    {
        /// <summary>
        /// When the HTTP client negotiates proxy servers, use only the system proxy server
        /// </summary>
        SystemProxyOnly = 0,

        /// <summary>
        /// when the HTTP client negotiates proxy servers, 
        /// try to use the system proxy server, then fallback to the user proxy server
        /// </summary>
        FallbackToUserProxy = 1,
    }
}
