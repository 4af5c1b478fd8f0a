using System;
using System.Security;

namespace RalleZa.Service.Configuration.Management.SCOM
{
    /// <summary>
    /// The management server to connect to, and the account: the caller's Windows account, or a domain account.
    /// </summary>
    public class ConnectionDetails
    {
        /// <summary>
        /// Connects with the Windows account the caller runs as.
        /// </summary>
        public ConnectionDetails(String server)
        {
            this.Server = server;
            this.WindowsAuthentication = true;
        }

        /// <summary>
        /// Connects with an account of a domain.
        /// </summary>
        public ConnectionDetails(String server, String domain, String username, SecureString password)
        {
            this.Server = server;
            this.Domain = domain;
            this.Username = username;
            this.Password = password;
        }

        /// <summary>The management server (a host name, or host:port).</summary>
        public String Server { get; }

        public String Domain { get; }

        public String Username { get; }

        public SecureString Password { get; }

        public Boolean WindowsAuthentication { get; }
    }
}
