namespace RalleZa.Types.Integrations.Obvenia
{
    public enum ObveniaAgentInstallStatus
    {
        AgentNotFound,
        AlreadyExists,
        AlreadyInstalled,
        ERR_AGENT_KEYTAG_ERROR,
        INF_AGENT_FILE_DOWNLOADING,
        INF_AGENT_INSTALLED,
        INF_AGENT_INSTALLED_REBOOT_REQUIRED,
        INF_AGENT_INSTALLING,
        INF_AGENT_INSTALL_COMPLETED,
        Incompatible,
        InstallationFailed,
        InstallationNotRequired,
        Installed,
        NotCompatible,
    }
}
