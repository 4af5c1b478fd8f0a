using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Interop.V2
{
    /// <summary>
    /// Where the native library connects for a session: the session id, the relay address and
    /// the proxy.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RCSessionSettings
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Session;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Uri;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Proxy;
    }
}
