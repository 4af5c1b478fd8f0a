using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Interop.V2.Ver
{
    /// <summary>
    /// The versioned agent settings: the legacy settings as Base, then the audit callback and the
    /// session's display and recording options.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RCAgentSettings
    {
        /// <summary>
        /// Called by the library with an audit event and its log block.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ReportEventCallback(IntPtr buffer, IntPtr size);

        public uint Size;
        public V2.RCAgentSettings Base;
        public ReportEventCallback ReportEventProc;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ClientInformation;
        public AuthenticationInformation AuthenticationInformation;
        [MarshalAs(UnmanagedType.U1)]
        public bool DisableDisconnnectButton;
        [MarshalAs(UnmanagedType.U1)]
        public bool ShowBanner;
        [MarshalAs(UnmanagedType.U1)]
        public bool HideRemoteSessions;
        [MarshalAs(UnmanagedType.U1)]
        public bool ShowStartNotification;
        [MarshalAs(UnmanagedType.U1)]
        public bool ShowEndNotification;
        [MarshalAs(UnmanagedType.U1)]
        public bool RecordSessionControlVisible;
        [MarshalAs(UnmanagedType.U1)]
        public bool RecordSessionControlEnabled;
        [MarshalAs(UnmanagedType.U1)]
        public bool RecordSessionAutoStart;
        [MarshalAs(UnmanagedType.U1)]
        public bool SecClipAutoStart;
    }
}
