namespace RalleZa.Localization
{
    /// <summary>
    /// Stands in for the hidden string table that the Notification and WU error designers call. It
    /// decodes nothing: each id gives the placeholder "#" followed by the id, so those designers
    /// look up their resources and keys under placeholder names.
    /// </summary>
    internal static class StringKeys
    {
        public static string bz(int id)
        {
            return "#" + id;
        }
    }
}
