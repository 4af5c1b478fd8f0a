using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Web.Administration;
using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management.IIS
{
    /// <summary>
    /// The web sites and application pools of this computer's IIS, read through IIS's administration
    /// API when the manager is created and at each UpdateState, and the site and pool commands.
    /// </summary>
    internal sealed class IISManager : IIISManager
    {
        internal IISManager()
        {
            UpdateState();
        }

        public List<IIISWebSite> WebSites { get; private set; }

        public List<IIISApplicationPool> ApplicationPools { get; private set; }

        public void UpdateState()
        {
            using (ServerManager serverManager = new ServerManager())
            {
                WebSites = serverManager.Sites.Select(site => (IIISWebSite)new IISWebSite(site.Name, ToState(site.State))).ToList();
                ApplicationPools = serverManager.ApplicationPools.Select(pool => (IIISApplicationPool)new IISApplicationPool(pool.Name, ToState(pool.State))).ToList();
            }
        }

        public void StartWebSite(string name)
        {
            using (ServerManager serverManager = new ServerManager())
            {
                FindWebSite(serverManager, name).Start();
            }
        }

        public void StopWebSite(string name)
        {
            using (ServerManager serverManager = new ServerManager())
            {
                FindWebSite(serverManager, name).Stop();
            }
        }

        public void StartApplicationPool(string name)
        {
            using (ServerManager serverManager = new ServerManager())
            {
                FindApplicationPool(serverManager, name).Start();
            }
        }

        public void StopApplicationPool(string name)
        {
            using (ServerManager serverManager = new ServerManager())
            {
                FindApplicationPool(serverManager, name).Stop();
            }
        }

        public void RecycleApplicationPool(string name)
        {
            using (ServerManager serverManager = new ServerManager())
            {
                FindApplicationPool(serverManager, name).Recycle();
            }
        }

        private static Site FindWebSite(ServerManager serverManager, string name)
        {
            Site site = serverManager.Sites[name];
            if (site == null)
            {
                throw new ArgumentException("IIS has no web site named " + name + ".", nameof(name));
            }
            return site;
        }

        private static ApplicationPool FindApplicationPool(ServerManager serverManager, string name)
        {
            ApplicationPool pool = serverManager.ApplicationPools[name];
            if (pool == null)
            {
                throw new ArgumentException("IIS has no application pool named " + name + ".", nameof(name));
            }
            return pool;
        }

        private static IISObjectState ToState(ObjectState state)
        {
            switch (state)
            {
                case ObjectState.Starting:
                    return IISObjectState.Starting;
                case ObjectState.Started:
                    return IISObjectState.Started;
                case ObjectState.Stopping:
                    return IISObjectState.Stopping;
                case ObjectState.Stopped:
                    return IISObjectState.Stopped;
                default:
                    return IISObjectState.Unknown;
            }
        }
    }
}
