namespace RalleZa.Types
{
    public enum FolderItemType
    {
    }
}
