/*
 * Single unit of work run through one parameterless call.
 */
namespace RalleZa.Service.Addons.RemotePortForwarding
{
    internal interface IRunnableItem
    {
        void Run();
    }
}
