namespace RalleZa.Types.FileActions
{
    public enum FileActionEventType
    {
        Error,
    }
}
