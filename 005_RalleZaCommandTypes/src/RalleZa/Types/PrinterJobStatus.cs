namespace RalleZa.Types
{
    public enum PrinterJobStatus
    {
    }
}
