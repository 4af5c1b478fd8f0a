namespace RalleZa.Types.Integrations.Obvenia.Edr
{
    public enum IsolationLevel
    {
        Unknown,
        NotIsolated,
        IsolatedAndAllowLogin,
    }
}
