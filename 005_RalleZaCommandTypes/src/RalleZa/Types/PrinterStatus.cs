namespace RalleZa.Types
{
    public enum PrinterStatus
    {
    }
}
