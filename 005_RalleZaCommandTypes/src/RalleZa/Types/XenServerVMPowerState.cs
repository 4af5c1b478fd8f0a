namespace RalleZa.Types
{
    public enum XenServerVMPowerState
    {
    }
}
