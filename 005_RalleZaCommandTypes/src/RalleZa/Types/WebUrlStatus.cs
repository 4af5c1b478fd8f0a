namespace RalleZa.Types
{
    /// <summary>
    /// Whether a watched address answered its last check with a success or redirect status; Unknown before the first check.
    /// </summary>
    public enum WebUrlStatus
    {
        Unknown,
        Available,
        NotAvailable
    }
}
