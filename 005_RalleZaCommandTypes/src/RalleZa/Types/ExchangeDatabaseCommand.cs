namespace RalleZa.Types
{
    public enum ExchangeDatabaseCommand
    {
        Mount,
        Dismount,
        Move
    }
}
