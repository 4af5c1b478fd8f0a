/// <summary>
/// Lookup of the hidden strings of the agent's other pieces by id, under the names they call it
/// by. The texts are not held here: each id gives the placeholder "#" + id.
/// </summary>
internal static class StringLookup
{
    internal static string GetString(int id)
    {
        return "#" + id;
    }

    internal static string Get(int id)
    {
        return GetString(id);
    }

    internal static string dwy(int id)
    {
        return GetString(id);
    }
}
