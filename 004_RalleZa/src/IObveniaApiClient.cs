/// <summary>
/// The server side of the EDR integration as the agent's components reach it: the agent data
/// they report (IObveniaEdrAgentSink's call).
/// </summary>
internal interface IObveniaApiClient : IObveniaEdrAgentSink
{
}
