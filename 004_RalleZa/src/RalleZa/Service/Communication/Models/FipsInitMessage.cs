namespace RalleZa.Service.Communication.Models
{
    /// <summary>
    /// The proxy's first message once it runs: the local port it proxies on and the certificate it
    /// answers with.
    /// </summary>
    public class FipsInitMessage : FipsMessage<FipsInitMessageData>
    {
        public FipsInitMessage()
        {
            Type = "Init";
        }
    }

    public class FipsInitMessageData
    {
        public int Port { get; set; }

        public FipsCertificate Certificate { get; set; }
    }

    public class FipsCertificate
    {
        /// <summary>The certificate's thumbprint, hex bytes that may be separated by ':'.</summary>
        public string Thumbprint { get; set; }
    }
}
