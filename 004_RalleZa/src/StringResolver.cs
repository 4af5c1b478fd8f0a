/// <summary>
/// Lookup of the agent's hidden strings by id. The texts are not held here: each id gives the
/// placeholder "#" + id.
/// </summary>
internal static class StringResolver
{
    internal static string GetString(int id)
    {
        return "#" + id;
    }
}
