using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Interop.V2.Ver
{
    /// <summary>
    /// The versioned session settings: Size tells the library which layout it was given.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RCSessionSettings
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public delegate void LogCallback([MarshalAs(UnmanagedType.LPWStr)] string category, [MarshalAs(UnmanagedType.LPWStr)] string message);

        public uint Size;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Session;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Uri;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Proxy;
        public LogCallback LogProc;
        public ulong PeerFeatures;
        [MarshalAs(UnmanagedType.U1)]
        public bool StatsEnabled;
    }
}
