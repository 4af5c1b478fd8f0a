using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Event.Marshalled
{
    /// <summary>
    /// The version 1 start-session log: the two times only.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct StartSession_V1
    {
        public long RequestTime;
        public long EstablishedTime;
    }
}
