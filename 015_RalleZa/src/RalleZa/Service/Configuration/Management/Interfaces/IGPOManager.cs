namespace RalleZa.Service.Configuration.Management.Interfaces
{
    /// <summary>
    /// The group policy that deploys the agent to the computers of a domain (and organizational
    /// unit), run with a domain administrator's account.
    /// </summary>
    public interface IGPOManager
    {
        void DisableAutoDeployment(string login, string password, string domainFilter, string ouFilter);

        /// <summary>Moves the deployment from the old domain and unit filters to the new ones, with the deployment token.</summary>
        void RefreshAutoDeploymentConfiguration(string login, string password, string newDomainNameFilter, string oldDomainNameFilter, string newOuFilter, string oldOuFilter, string deploymentToken);
    }
}
