using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    /// <summary>
    /// The version 1 end-session log: the duration only.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct EndSession_V1
    {
        public uint Duration;
    }
}
