namespace RalleZa.Types
{
    public enum VMwareVirtualMachineGuestState
    {
    }
}
