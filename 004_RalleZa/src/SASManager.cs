using System.Runtime.InteropServices;

/// <summary>
/// The secure attention sequence (Ctrl+Alt+Del) that a remote user asks the agent to send.
/// </summary>
internal static class SASManager
{
    [DllImport("sas.dll")]
    private static extern void SendSAS(bool asUser);

    /// <summary>
    /// Sends Ctrl+Alt+Del to the console session as the service (Windows' sas.dll).
    /// </summary>
    internal static void SendCtrlAltDel()
    {
        SendSAS(false);
    }
}
