/*
 * Public slot enum, Staging 0 and Production 1, matching the proxy DeploymentSlot.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
    public enum DeploymentSlot
    {
        Staging,
        Production
    }
}
