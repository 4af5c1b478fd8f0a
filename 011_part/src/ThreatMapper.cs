/// <summary>
/// Copies detection time, name and path from a Webroot add-on threat into a new command-layer
/// Threat.
/// </summary>
internal static class ThreatMapper
{
    public static RalleZa.CommandTypes.Addons.Webroot.Threat ToCommandThreat(RalleZa.Addons.Webroot.Types.Threat threat)
    {
        var result = new RalleZa.CommandTypes.Addons.Webroot.Threat();
        result.DetectionTime = threat.DetectionTime;
        result.Name = threat.Name;
        result.Path = threat.Path;
        return result;
    }
}
