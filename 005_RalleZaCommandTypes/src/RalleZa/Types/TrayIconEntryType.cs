namespace RalleZa.Types
{
    /// <summary>
    /// The kind of an administrator-defined tray menu entry; the registry stores the number.
    /// </summary>
    public enum TrayIconEntryType
    {
        URL,
    }
}
