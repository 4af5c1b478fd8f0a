namespace RalleZa.Types
{
    public enum ADGroupType
    {
    }
}
