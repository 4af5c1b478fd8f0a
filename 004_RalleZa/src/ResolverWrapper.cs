/// <summary>
/// Passes Serialize and Deserialize straight to the wrapped serializer, exposing it through the IBeyService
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

    public T Deserialize<T>(string value)
    {
        return this.serializer.Deserialize<T>(value);
    }
}
