/*
 * Exposes one parameterless Activate call for its owners.
 */
namespace RalleZa.Service.Integration.Virtualization.VMware.Monitoring
{
    internal interface IActivatable
    {
        void Activate();
    }
}
