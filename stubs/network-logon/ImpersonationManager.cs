// Stand-in for the Windows network logon through which the impersonation manager reaches a
// domain's network shares (the SYSVOL share of its domain controllers) as another account.
// Windows' logon and its SMB client are not rebuilt: the account is not checked here, and a
// network folder \\server\share\rest is the local folder <SharesFolder>/server/share/rest, the
// shares a test or a start gives (by default the network-shares folder beside the program). A
// share that is not there is not found, as on a network without it.
using System;
using System.IO;
using System.Linq;
using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management
{
    public class ImpersonationManager : IImpersonationManager
    {
        /// <summary>The folder holding one folder per server, and in it one per share.</summary>
        public static string SharesFolder { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "network-shares");

        public void RunAs(string login, string password, string networkFolder, Action<string> action)
        {
            if (networkFolder == null || !networkFolder.StartsWith(@"\\", StringComparison.Ordinal))
            {
                throw new ArgumentException("Not a network folder: " + networkFolder, nameof(networkFolder));
            }
            string[] parts = networkFolder.Substring(2).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            string share = parts.Length < 2 ? null : Path.Combine(SharesFolder, parts[0], parts[1]);
            if (share == null || !Directory.Exists(share))
            {
                throw new IOException("The network path was not found: " + networkFolder);
            }
            action(Path.Combine(new[] { share }.Concat(parts.Skip(2)).ToArray()));
        }
    }
}
