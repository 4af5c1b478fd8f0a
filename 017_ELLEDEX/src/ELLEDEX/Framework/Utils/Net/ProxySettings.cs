namespace ELLEDEX.Framework.Utils.Net
{
    /// <summary>
    /// An explicit HTTP proxy: host, port and the credentials sent to it. WebUrl and the callers
    /// build a WebProxy(Server, Port) with a NetworkCredential(Username, Password) from it.
    /// </summary>
    public class ProxySettings
    {
        public string Server { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
