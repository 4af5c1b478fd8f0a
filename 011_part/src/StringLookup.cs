/// <summary>
/// Lookup of the strings that the add-on manager hides. They are not decoded here: each id gives
/// the placeholder "#" followed by the id.
/// </summary>
internal static class StringLookup
{
    public static string ci(int id)
    {
        return "#" + id;
    }
}
