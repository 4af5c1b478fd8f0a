using System;
using System.Runtime.InteropServices;
using RalleZa.Types.RD.Interop.V2;

namespace RalleZa.Types.RD.Event.Marshalled
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct StartSession
    {
        public long RequestTime;
        public long EstablishedTime;
        public AuthenticationInformation AuthenticationInformation;
    }
}
