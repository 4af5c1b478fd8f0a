/*
 * Maps a Windows Update severity onto the general severity scale: Critical and Important keep
 * their level, and every other value becomes Other.
 */
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;

internal static class SeverityMapper
{
    public static Severity ToSeverity(WUUpdateSeverity severity)
    {
        switch (severity)
        {
            case WUUpdateSeverity.Critical:
                return Severity.Critical;
            case WUUpdateSeverity.Important:
                return Severity.Important;
            default:
                return Severity.Other;
        }
    }
}
