namespace RalleZa.Service.Communication.Models
{
    /// <summary>The agent's answer to the proxy's Init: the proxy the proxy itself goes through.</summary>
    public class FipsConfigureMessage : FipsMessage<FipsConfigureMessageData>
    {
        public FipsConfigureMessage()
        {
            Type = "Configure";
        }
    }

    public class FipsConfigureMessageData
    {
        public string ProxyUrl { get; set; }

        public string ProxyUsername { get; set; }

        public string ProxyPassword { get; set; }

        public bool UseSystemProxy { get; set; }
    }
}
