/// <summary>
/// Lookup of the hidden strings of the settings part by id (the agent's brand). The texts are not
/// held here: each id gives the placeholder "#" + id.
/// </summary>
internal static class StringResolver
{
    internal static string GetString(int id)
    {
        return "#" + id;
    }
}
