namespace RalleZa.Types
{
    public enum SCOMAlertSeverity
    {
    }
}
