namespace RalleZa.Types
{
    public enum InviteStatus
    {
    }
}
