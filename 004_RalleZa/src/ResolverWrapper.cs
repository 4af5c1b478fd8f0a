/// <summary>
/// Passes Serialize straight to the wrapped serializer, exposing it through the IBeyService
/// interface as well.
/// </summary>
internal sealed class ResolverWrapper : IBeyService, ISerializer
{
    private readonly ISerializer serializer;

    public ResolverWrapper(ISerializer serializer)
    {
        this.serializer = serializer;
    }

    public string Serialize<T>(T value)
    {
        return this.serializer.Serialize<T>(value);
    }
}
