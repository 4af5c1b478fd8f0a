/*
 * Adds an activity check for an ObveniaEdrState, and a health check, to the status provider.
 */
using RalleZa.Service.Configuration.Integration.Obvenia.Edr;

internal interface IObveniaEdrAgentChecker : IObveniaEdrAgentStatusProvider
{
    bool IsAgentActive(ObveniaEdrState state);

    bool IsAgentHealthy();
}
