namespace RalleZa.Types
{
    public enum SCOMAlertSeverity
    {
        Information,
        Warning,
        Error
    }
}
