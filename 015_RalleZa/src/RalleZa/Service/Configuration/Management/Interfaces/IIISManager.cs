using System.Collections.Generic;

namespace RalleZa.Service.Configuration.Management.Interfaces
{
    /// <summary>The web sites and application pools of this computer's IIS, and the site and pool commands.</summary>
    public interface IIISManager
    {
        List<IIISWebSite> WebSites { get; }

        List<IIISApplicationPool> ApplicationPools { get; }

        /// <summary>Reads the sites, the pools and their states again.</summary>
        void UpdateState();

        void StartWebSite(string name);

        void StopWebSite(string name);

        void StartApplicationPool(string name);

        void StopApplicationPool(string name);

        void RecycleApplicationPool(string name);
    }
}
