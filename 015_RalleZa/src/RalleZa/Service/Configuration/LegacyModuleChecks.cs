using System.Collections.Generic;
using System.IO;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The optional modules the agent and the manager download from the server, and the folders
    /// they are installed into, each in a folder of its own under the program's Modules folder.
    /// </summary>
    public static class LegacyModuleChecks
    {
        public static readonly string MODULES_DIR = Path.Combine(RuntimeSettings.StartPath, "Modules");

        /// <summary>The antivirus modules and their installers.</summary>
        public static readonly string AV_INSTALLATION_DIR = Path.Combine(MODULES_DIR, "Antivirus");

        /// <summary>The software patch installer and what it writes.</summary>
        public static readonly string PATCH_INSTALLATION_DIR = Path.Combine(MODULES_DIR, "SoftwarePatching");

        /// <summary>
        /// A new list on each call, so the PostInstallAction that a caller sets belongs to its own
        /// downloader. The numbers are those the server knows the modules by.
        /// </summary>
        public static List<ServerModuleConfiguration> GetServerModuleConfigurations()
        {
            return new List<ServerModuleConfiguration>
            {
                Module(ServerModuleType.RemoteControlAgent, 1, MODULES_DIR),
                Module(ServerModuleType.VMware, 2, MODULES_DIR),
                Module(ServerModuleType.SQLServer, 3, MODULES_DIR),
                Module(ServerModuleType.Amazon, 4, MODULES_DIR),
                Module(ServerModuleType.ERA, 5, MODULES_DIR),
                Module(ServerModuleType.StorageCraft, 6, MODULES_DIR),
                Module(ServerModuleType.WSUS, 7, MODULES_DIR),
                Module(ServerModuleType.LoginProvider, 8, MODULES_DIR),
                Module(ServerModuleType.DeploymentService, 9, MODULES_DIR),
                Module(ServerModuleType.Webroot, 10, AV_INSTALLATION_DIR),
                Module(ServerModuleType.WebrootInstaller, 11, AV_INSTALLATION_DIR),
                Module(ServerModuleType.Bitdefender, 12, AV_INSTALLATION_DIR),
                Module(ServerModuleType.BitdefenderRMM, 13, AV_INSTALLATION_DIR),
                Module(ServerModuleType.RansomwareProtection, 14, AV_INSTALLATION_DIR),
                // The software patch installer's files stand in the folder itself, where
                // SoftwarePatchInstaller starts the client.
                new ServerModuleConfiguration { Type = ServerModuleType.SMClient, Id = 15, InstallationPath = PATCH_INSTALLATION_DIR }
            };
        }

        private static ServerModuleConfiguration Module(ServerModuleType type, int id, string parent)
        {
            return new ServerModuleConfiguration { Type = type, Id = id, InstallationPath = Path.Combine(parent, type.Name) };
        }
    }
}
