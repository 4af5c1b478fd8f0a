/// <summary>
/// Lookup of the manager's hidden strings by id, under the names its pieces call it by. The texts
/// are not held here: each id gives the placeholder "#" + id.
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

    internal static string cfd(int id)
    {
        return GetString(id);
    }
}
