using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Interop.V2
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RCVersion
    {
        public uint Protocol;
    }
}
