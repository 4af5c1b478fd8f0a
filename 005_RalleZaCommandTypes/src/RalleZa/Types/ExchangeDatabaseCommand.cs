namespace RalleZa.Types
{
    public enum ExchangeDatabaseCommand
    {
    }
}
