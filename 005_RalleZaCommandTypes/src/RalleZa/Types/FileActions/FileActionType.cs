namespace RalleZa.Types.FileActions
{
    public enum FileActionType
    {
        Copy,
        CreateFolder,
        Delete,
        Move,
        Rename,
    }
}
