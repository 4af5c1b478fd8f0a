/*
 * Maps a Windows Update severity onto the shared Severity scale.
 */
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;

internal static class WuSeverityMapper
{
    public static Severity MapSeverity(WUUpdateSeverity severity)
    {
        switch (severity)
        {
            case WUUpdateSeverity.Critical:
                return Severity.Critical;
            case WUUpdateSeverity.Important:
                return Severity.Important;
            // Any severity other than Critical and Important becomes Optional.
            default:
                return Severity.Optional;
        }
    }
}
