using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    /// <summary>
    /// Files points to FileCount FileInfo structs laid out one after another.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FilesTransfer
    {
        public uint Duration;
        public int Direction;
        public ulong FileCount;
        public IntPtr Files;
    }
}
