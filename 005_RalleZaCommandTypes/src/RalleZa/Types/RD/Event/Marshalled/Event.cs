using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    /// <summary>
    /// The common head of every native audit event; Type says which log struct follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct Event
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Identifier;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ClientInformation;
        public ReportEventType Type;
        public int EventType;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ErrMsg;
        public int ConnectionType;
    }
}
