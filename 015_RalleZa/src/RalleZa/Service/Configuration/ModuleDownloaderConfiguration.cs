using System;
using System.Collections.Generic;
using ELLEDEX.Framework.Utils.Net;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// What a <see cref="ModuleDownloader"/> works with: the modules it knows, where the list of
    /// installed modules is kept, how it asks the server for the modules it offers, and the proxy
    /// the downloads go through.
    /// </summary>
    public class ModuleDownloaderConfiguration
    {
        /// <summary>The proxy of the downloads when <see cref="UseDefaultProxy"/> is off; null goes direct.</summary>
        public ProxySettings ProxySettings { get; set; }

        /// <summary>The downloads go through the system's proxy.</summary>
        public bool UseDefaultProxy { get; set; }

        public List<ServerModuleConfiguration> ServerModuleConfigurations { get; set; }

        public Func<ICollection<InstalledServerModule>> GetInstalledServerModules { get; set; }

        public Action<ICollection<InstalledServerModule>> SetInstalledServerModules { get; set; }

        /// <summary>How long the list read through GetInstalledServerModules is used before it is read again.</summary>
        public TimeSpan InstalledServerModulesCache { get; set; }

        /// <summary>
        /// Each install check looks at the installed list and the module's folder again, instead of
        /// the state found by an earlier check.
        /// </summary>
        public bool IgnoreServerModuleStateCache { get; set; }

        /// <summary>All modules the server offers, asked again after <see cref="ServerModuleUpdateRate"/>.</summary>
        public Func<ServerModulesInfo> GetServerModulesInfoFunc { get; set; }

        public TimeSpan ServerModuleUpdateRate { get; set; }

        /// <summary>Ask the server for one module at a time (GetServerModuleInfoFunc) instead of the whole list.</summary>
        public bool GetServerModuleVersionOnDemand { get; set; }

        /// <summary>The module the server offers under a number; null when it offers none.</summary>
        public Func<int, ServerModuleInfo> GetServerModuleInfoFunc { get; set; }

        /// <summary>How long one module's answer from GetServerModuleInfoFunc is used.</summary>
        public TimeSpan OnDemandServerModuleVersionCache { get; set; }
    }
}
