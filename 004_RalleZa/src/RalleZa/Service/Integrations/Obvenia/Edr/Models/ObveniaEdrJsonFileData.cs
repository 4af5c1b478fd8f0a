using System;

namespace RalleZa.Service.Integrations.Obvenia.Edr.Models
{
    /// <summary>
    /// What the EDR agent writes to its status file (agent\EventMonitor.json in its install
    /// folder): when it last updated it, whether the computer is isolated, and the antivirus, EDR
    /// and ransomware detection policies it runs.
    /// </summary>
    internal sealed class ObveniaEdrJsonFileData
    {
        public DateTime LastStatusUpdated { get; set; }

        public bool IsIsolated { get; set; }

        public string ObveniaAvPolicyId { get; set; }

        public string ObveniaAvPolicyName { get; set; }

        public string ObveniaEdrPolicyId { get; set; }

        public string ObveniaEdrPolicyName { get; set; }

        public string ObveniaRwdPolicyId { get; set; }

        public string ObveniaRwdPolicyName { get; set; }
    }
}
