namespace RalleZa.Types.Integrations.Obvenia.Edr
{
    public enum IsolationLevel
    {
        IsolatedAndAllowLogin,
        NotIsolated,
        Unknown,
    }
}
