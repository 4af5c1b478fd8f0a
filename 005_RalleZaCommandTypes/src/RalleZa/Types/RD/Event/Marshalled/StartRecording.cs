using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct StartRecording
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string FileName;
        [MarshalAs(UnmanagedType.U1)]
        public bool AllUsers;
        [MarshalAs(UnmanagedType.U1)]
        public bool RecordStartedByUser;
        public long StartTime;
    }
}
