using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct EndRecording
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string FileName;
        [MarshalAs(UnmanagedType.U1)]
        public bool AllUsers;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Hash;
        public uint HashLength;
        public uint HashOffset;
        public uint RecordDuration;
        public long StartTime;
        public long EndTime;
        public int EndReason;
    }
}
