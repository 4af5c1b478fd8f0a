using System;

namespace RalleZa.Service.Configuration.Management.Interfaces
{
    /// <summary>
    /// Works on a network folder as another account: the GPO manager writes a domain's SYSVOL
    /// share as the domain administrator the deployment settings name.
    /// </summary>
    public interface IImpersonationManager
    {
        /// <summary>
        /// Logs the account (DOMAIN\user or user@domain) on for the network and runs action with its
        /// rights there; action gets the path through which that logon reaches the network folder
        /// (\\server\share\...).
        /// </summary>
        void RunAs(string login, string password, string networkFolder, Action<string> action);
    }
}
