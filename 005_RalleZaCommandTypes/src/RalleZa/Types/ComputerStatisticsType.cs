namespace RalleZa.Types
{
    public enum ComputerStatisticsType
    {
    }
}
