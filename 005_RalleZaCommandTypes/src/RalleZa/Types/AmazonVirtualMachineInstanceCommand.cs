namespace RalleZa.Types
{
    public enum AmazonVirtualMachineInstanceCommand
    {
    }
}
