/// <summary>
/// The serializer of the connector settings and of the packets the agent logs (ResolverWrapper).
/// </summary>
internal interface IBeyService : ISerializer
{
}
