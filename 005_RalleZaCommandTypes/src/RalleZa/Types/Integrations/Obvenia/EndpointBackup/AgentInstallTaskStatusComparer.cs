using System;
using System.Collections.Generic;

namespace RalleZa.Types.Integrations.Obvenia.EndpointBackup
{
    /// <summary>
    /// Two install statuses are equal when they report the same state, error, agent id and agent
    /// version, so an unchanged status is not sent again.
    /// </summary>
    public class AgentInstallTaskStatusComparer : IEqualityComparer<AgentInstallTaskStatus>
    {
        public bool Equals(AgentInstallTaskStatus x, AgentInstallTaskStatus y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return x.Status == y.Status
                && string.Equals(x.ErrorMessage, y.ErrorMessage, StringComparison.Ordinal)
                && string.Equals(x.ObveniaBackupAgentId, y.ObveniaBackupAgentId, StringComparison.Ordinal)
                && string.Equals(x.ObveniaLastAgentVersion, y.ObveniaLastAgentVersion, StringComparison.Ordinal);
        }

        public int GetHashCode(AgentInstallTaskStatus obj)
        {
            if (obj == null)
            {
                return 0;
            }

            unchecked
            {
                int hashCode = (int)obj.Status;
                hashCode = (hashCode * 397) ^ (obj.ErrorMessage?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (obj.ObveniaBackupAgentId?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (obj.ObveniaLastAgentVersion?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
