using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct EndSession
    {
        public uint Duration;
        [MarshalAs(UnmanagedType.U1)]
        public bool TerminatedByDisconnectClick;
        [MarshalAs(UnmanagedType.U1)]
        public bool NoActiveRcConnections;
    }
}
