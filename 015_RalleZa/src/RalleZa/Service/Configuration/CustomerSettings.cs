namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The customer whose agent this is, as the agent and the manager name it: the brand's
    /// product name, web site and support address.
    /// </summary>
    public class CustomerSettings
    {
        /// <summary>The settings of the brand in use.</summary>
        public static CustomerSettings ACTIVE_CONFIGURATION => new CustomerSettings
        {
            AppName = GlobalBrandConfig.Instance.ProductName,
            WebSite = GlobalBrandConfig.Instance.Website,
            SupportEmail = GlobalBrandConfig.Instance.EmailSupport
        };

        public string AppName { get; private set; }

        public string WebSite { get; private set; }

        public string SupportEmail { get; private set; }

        /// <summary>Whether the agent polls the server more often; no brand asks for it.</summary>
        public bool FastRefresh { get; private set; }
    }
}
