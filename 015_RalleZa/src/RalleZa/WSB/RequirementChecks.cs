namespace RalleZa.WSB
{
    /// <summary>What monitoring Windows Server Backup needs, checked for the manager's settings page.</summary>
    public static class RequirementChecks
    {
        /// <summary>
        /// Throws, with the reason as its message, unless the backup feature is installed and the
        /// user may read its policy and jobs.
        /// </summary>
        public static void ExecuteChecks(string domain, string username, string password)
        {
            WindowsServerBackup.GetPolicySchedule(domain, username, password);
            WindowsServerBackup.GetJobs(domain, username, password);
        }
    }
}
