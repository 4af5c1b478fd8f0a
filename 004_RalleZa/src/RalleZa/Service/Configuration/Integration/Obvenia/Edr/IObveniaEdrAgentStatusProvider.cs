namespace RalleZa.Service.Configuration.Integration.Obvenia.Edr
{
    /// <summary>
    /// Whether the EDR agent was found on this computer.
    /// </summary>
    internal interface IObveniaEdrAgentStatusProvider
    {
        bool GetAgentExistenceStatus();
    }
}
