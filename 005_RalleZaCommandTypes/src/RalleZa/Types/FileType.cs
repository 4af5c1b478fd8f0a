namespace RalleZa.Types
{
    public enum FileType
    {
    }
}
