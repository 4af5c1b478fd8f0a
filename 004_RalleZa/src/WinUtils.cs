using System;

/// <summary>
/// Facts about the Windows version the agent runs on.
/// </summary>
internal static class WinUtils
{
    /// <summary>
    /// Windows XP / Server 2003 and older (NT 5.x): no session 0 isolation, no per-user task.
    /// </summary>
    internal static bool IsPreVistaOS()
    {
        OperatingSystem os = Environment.OSVersion;
        return os.Platform == PlatformID.Win32NT && os.Version.Major < 6;
    }
}
