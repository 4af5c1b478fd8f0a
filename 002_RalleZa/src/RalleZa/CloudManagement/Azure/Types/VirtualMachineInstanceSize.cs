/*
 * Five instance sizes, from ExtraSmall 0 up to ExtraLarge 4 in declaration order.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
    public enum VirtualMachineInstanceSize
    {
        ExtraSmall,
        Small,
        Medium,
        Large,
        ExtraLarge
    }
}
