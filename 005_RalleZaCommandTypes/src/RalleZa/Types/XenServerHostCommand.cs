namespace RalleZa.Types
{
    public enum XenServerHostCommand
    {
    }
}
