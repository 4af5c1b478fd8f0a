using System;
using System.Diagnostics;
using WUApiLib;

namespace RalleZa.Service.Configuration.Helpers
{
    public static class HistoryEntryHelpers
    {
        private static readonly string AgentClientApplicationId = Process.GetCurrentProcess().ProcessName;

        /// <summary>
        /// The history names the client that ran each installation; the agent installs without
        /// naming itself, so its entries carry its own process name.
        /// </summary>
        public static bool IsInstalledByAgent(IUpdateHistoryEntry entry)
        {
            return string.Equals(entry.ClientApplicationID, AgentClientApplicationId, StringComparison.OrdinalIgnoreCase);
        }
    }
}
