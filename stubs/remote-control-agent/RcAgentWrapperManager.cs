// Stand-in for the agent's manager of the remote-control agent's native library (the RDP client
// pool that the agent loads from the RemoteControlAgent module on Windows). No such library exists
// here: none is ever loaded, so no RDP client is free and there is nothing to unload.
namespace RalleZa.Service.Configuration.RD
{
    public sealed class RcAgentWrapperManager
    {
        /// <summary>Whether the loaded library has an RDP client free for one more session.</summary>
        public bool HasFreeRdpClient()
        {
            return false;
        }

        /// <summary>Unloads the library so that its module can be replaced; true when none is loaded.</summary>
        public bool UnloadDllWrapper()
        {
            return true;
        }
    }
}
