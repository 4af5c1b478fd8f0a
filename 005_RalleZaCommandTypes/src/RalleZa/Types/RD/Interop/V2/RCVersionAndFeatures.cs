using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Interop.V2
{
    /// <summary>
    /// The library's protocol version and the feature bits it offers a peer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RCVersionAndFeatures
    {
        public uint Protocol;
        public ulong Features;
    }
}
