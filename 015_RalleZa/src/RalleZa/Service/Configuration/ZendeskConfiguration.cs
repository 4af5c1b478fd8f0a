using ELLEDEX.Framework.Utils.Net;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The help desk settings the manager saved, as the agent's help desk notifier reads them
    /// (<see cref="RuntimeSettings.GetZendeskConfiguration"/>): the account, the requester of the
    /// tickets, which priorities become tickets, and the proxy.
    /// </summary>
    public class ZendeskConfiguration
    {
        public bool Enabled { get; set; }

        public string Subdomain { get; set; }

        public string Username { get; set; }

        /// <summary>Sign in with the password; else PasswordOrAPIToken is an API token.</summary>
        public bool UsePassword { get; set; }

        public string PasswordOrAPIToken { get; set; }

        /// <summary>The requester's name; blank takes the product's name.</summary>
        public string Name { get; set; }

        public string Email { get; set; }

        public bool ForwardCriticalPriority { get; set; }

        public bool ForwardElevatedPriority { get; set; }

        public bool ForwardNormalPriority { get; set; }

        public bool ForwardLowPriority { get; set; }

        public bool UseDefaultProxySettings { get; set; }

        public ProxySettings ProxySettings { get; set; }
    }
}
