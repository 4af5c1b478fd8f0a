using System.Runtime.InteropServices;

namespace RalleZa.Types.RD.Interop.V2
{
    /// <summary>
    /// The agent's side of a session as the legacy configure entry point takes it; no code here
    /// sets a member yet, the versioned settings carry it as their Base.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RCAgentSettings
    {
    }
}
