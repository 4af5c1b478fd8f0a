namespace RalleZa.Types.Integrations.Obvenia.Edr
{
    public enum InstallationStatus
    {
        Unknown,
        NotInstalled,
        Installed,
        MissingPolicy,
        ProductMissing,
    }
}
