/// <summary>
/// Lookup of the tray helper's hidden strings by id. The texts are not held here: each id gives
/// the placeholder "#" + id.
/// </summary>
internal static class StringTable
{
    internal static string GetString2(int id)
    {
        return "#" + id;
    }
}
