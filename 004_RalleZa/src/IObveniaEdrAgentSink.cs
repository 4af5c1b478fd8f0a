/*
 * Receives Obvenia EDR agent data transfer objects.
 */
using RalleZa.Types.Integrations.Obvenia.Edr;

internal interface IObveniaEdrAgentSink
{
    void OnAgentData(ObveniaEdrAgentDataDto data);
}
