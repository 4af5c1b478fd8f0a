namespace RalleZa.Types
{
    /// <summary>
    /// Which of a service's event policies a lookup asks for.
    /// </summary>
    public enum FetchMode
    {
        Default,
        Rules,
        Alerts
    }
}
