namespace RalleZa.Types
{
    /// <summary>
    /// The update views of the update server's console, by classification.
    /// </summary>
    public enum WSUSUpdatePreset
    {
        AllUpdates,
        CriticalUpdates,
        SecurityUpdates
    }
}
