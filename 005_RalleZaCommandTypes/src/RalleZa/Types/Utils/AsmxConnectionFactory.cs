using System;
using System.Net;
using System.Web.Services.Protocols;
using ELLEDEX.Framework.Utils.Net;

namespace RalleZa.Types.Utils
{
    /// <summary>
    /// Makes clients of one SOAP (ASMX) service at a URL. With useProxy a client goes through the
    /// given proxy, or the system's when none is given; without it the client keeps its default.
    /// Each client is released (disposed) by the caller.
    /// </summary>
    public sealed class AsmxConnectionFactory<T> : IDisposable where T : SoapHttpClientProtocol, new()
    {
        private readonly string url;
        private readonly bool useProxy;
        private readonly ProxySettings proxySettings;

        public AsmxConnectionFactory(string url, bool useProxy, ProxySettings proxySettings)
        {
            this.url = url;
            this.useProxy = useProxy;
            this.proxySettings = proxySettings;
        }

        public T GetConnection()
        {
            T connection = new T { Url = url };
            if (useProxy)
            {
                connection.Proxy = proxySettings == null || string.IsNullOrEmpty(proxySettings.Server)
                    ? WebRequest.GetSystemWebProxy()
                    : new WebProxy(proxySettings.Server, proxySettings.Port) { Credentials = string.IsNullOrEmpty(proxySettings.Username) ? null : new NetworkCredential(proxySettings.Username, proxySettings.Password) };
            }
            return connection;
        }

        public void ReleaseConnection(T connection)
        {
            connection.Dispose();
        }

        public void Dispose()
        {
        }
    }
}
