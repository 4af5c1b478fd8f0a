using System;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// How the module downloader handles one module: the server's number of the module, the folder
    /// it is installed into, and what runs after each install of it ends.
    /// </summary>
    public class ServerModuleConfiguration
    {
        public ServerModuleType Type { get; set; }

        /// <summary>The number the server knows the module by (GetServerModuleInfo).</summary>
        public int Id { get; set; }

        public string InstallationPath { get; set; }

        /// <summary>
        /// Runs when an install of the module ended, installed or not, before OnInstallComplete or
        /// OnInstallFail; the callers check the module's state in it.
        /// </summary>
        public Action<ServerModuleType> PostInstallAction { get; set; }
    }
}
