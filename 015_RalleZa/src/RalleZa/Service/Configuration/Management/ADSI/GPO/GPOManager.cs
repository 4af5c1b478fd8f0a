using System;
using System.Collections.Generic;
using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management.ADSI.GPO
{
    /// <summary>
    /// The group policy object that deploys the agent to the computers of a domain's organizational
    /// unit at their start.
    /// </summary>
    public class GPOManager : IGPOManager
    {
        private readonly Func<IActiveDirectoryManager> activeDirectoryManager;
        private readonly IImpersonationManager impersonationManager;
        private readonly List<string> installerPaths;

        /// <summary>
        /// activeDirectoryManager gives the forest's directory; installerPaths are the agent's
        /// installers on this computer, which the policy runs.
        /// </summary>
        public GPOManager(Func<IActiveDirectoryManager> activeDirectoryManager, IImpersonationManager impersonationManager, IEnumerable<string> installerPaths)
        {
            this.activeDirectoryManager = activeDirectoryManager;
            this.impersonationManager = impersonationManager;
            this.installerPaths = new List<string>(installerPaths ?? new string[0]);
        }

        public void DisableAutoDeployment(string login, string password, string domainFilter, string ouFilter)
        {
            throw new NotImplementedException();
        }

        public void RefreshAutoDeploymentConfiguration(string login, string password, string newDomainNameFilter, string oldDomainNameFilter, string newOuFilter, string oldOuFilter, string deploymentToken)
        {
            throw new NotImplementedException();
        }
    }
}
