/*
 * Four VM actions, START 0 to DELETE 3, mirroring the Start, Restart, Shutdown and Delete role
 * calls.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
    public enum VirtualMachineInstanceCommand
    {
        START,
        RESTART,
        SHUTDOWN,
        DELETE
    }
}
