namespace PCMonitorSrv
{
    /// <summary>What the running service is known by.</summary>
    internal static class GlobalStateInfo
    {
        /// <summary>The service's name, as the trace names its source.</summary>
        internal static string ServiceShortName => RalleZa.GlobalBrandConfig.Instance.WindowsServiceName;
    }
}
