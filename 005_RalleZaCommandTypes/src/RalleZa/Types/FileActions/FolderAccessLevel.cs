namespace RalleZa.Types.FileActions
{
    /// <summary>
    /// How far the agent may change a folder: not at all, add files to it, or also change and
    /// remove its entries. The levels are ordered, so callers compare them.
    /// </summary>
    public enum FolderAccessLevel
    {
        None = 0,
        File = 1,
        Folder = 2,
    }
}
