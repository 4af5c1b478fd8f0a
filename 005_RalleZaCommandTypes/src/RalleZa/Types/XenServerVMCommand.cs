namespace RalleZa.Types
{
    public enum XenServerVMCommand
    {
    }
}
