using System;
using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Interop.V2
{
    /// <summary>
    /// How the viewer signed in, as the native remote-control library takes and reports it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct AuthenticationInformation
    {
        public AuthenticationMethod AuthMethod;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string PasswordTitle;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string UserName;
    }
}
