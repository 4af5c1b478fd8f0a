namespace RalleZa.Types
{
    public enum FolderItemType
    {
        Folder,
        File,
    }
}
