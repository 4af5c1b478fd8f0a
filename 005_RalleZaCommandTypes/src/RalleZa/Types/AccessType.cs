namespace RalleZa.Types
{
    public enum AccessType
    {
        Deny,
        Modify,
        Permit
    }
}
