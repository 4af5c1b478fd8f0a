/*
 * Public subscription state, Active 0 and Disabled 1, in the same order as the proxy enum.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
    public enum SubscriptionStatus
    {
        Active,
        Disabled
    }
}
