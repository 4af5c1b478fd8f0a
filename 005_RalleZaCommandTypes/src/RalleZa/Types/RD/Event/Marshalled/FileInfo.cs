using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FileInfo
    {
        public long Start;
        public long End;
        [MarshalAs(UnmanagedType.U1)]
        public bool Done;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ErrMsg;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Name;
        public ulong Size;
    }
}
