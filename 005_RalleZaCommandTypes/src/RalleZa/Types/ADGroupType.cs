namespace RalleZa.Types
{
    public enum ADGroupType
    {
        Distribution,
        Security
    }
}
