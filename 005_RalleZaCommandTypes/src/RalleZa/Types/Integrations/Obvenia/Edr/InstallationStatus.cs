namespace RalleZa.Types.Integrations.Obvenia.Edr
{
    public enum InstallationStatus
    {
        Installed,
        MissingPolicy,
        NotInstalled,
        ProductMissing,
        Unknown,
    }
}
