/*
 * Exposes a suspended flag that callers can read and set.
 */
namespace RalleZa.Service.Addons.OffSite.Rules
{
    internal interface ISuspendable
    {
        bool IsSuspended();
        
        void SetSuspended(
            bool suspended);
    }
}
