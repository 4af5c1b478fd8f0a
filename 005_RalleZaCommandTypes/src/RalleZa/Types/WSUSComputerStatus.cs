namespace RalleZa.Types
{
    public enum WSUSComputerStatus
    {
    }
}
