/// <summary>
/// Lookup of the library's hidden strings by id. The texts are not held here: each id gives the
/// placeholder "#" + id. The obfuscator's own table in CryptoStringsSmartSRX.cs stays out of the
/// build.
/// </summary>
internal static class ResourceStrings
{
    internal static string Lookup(int id)
    {
        return "#" + id;
    }
}
