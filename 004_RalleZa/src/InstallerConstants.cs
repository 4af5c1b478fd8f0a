using RalleZa;

/// <summary>
/// Where the agent's installation keeps its state in the registry (below HKLM).
/// </summary>
internal static class InstallerConstants
{
    internal static string ServiceRegistryPath => @"SOFTWARE\" + GlobalBrandConfig.Instance.PublisherShortName + @"\PCMonitor";

    /// <summary>0 while a remote session is marked as running (the marker file exists).</summary>
    internal const string RunModeRegistryValue = "RunMode";
}
