/// <summary>
/// Turns a policy settings object into a ReportSettings that lists registry values to write. Each
/// entry is a ConfigurationHolder whose RegistryValue holds a key path, value name, data and kind.
/// Both builders take one flag from whether the policy is Enabled. When it is not, every item's
/// data is an empty string, and all the conditional items are added as well, so the full set of
/// names is listed with blank data. When the policy is enabled, a conditional item appears only if
/// its feature is on. The connection builder also sets a policy value whose data switches between
/// two resolved strings.
/// </summary>
public static class RegistrySettingsBuilder
{
    public static ReportSettings BuildPolicyRegistryEntries(
        DeliveryOptimizationSettings config)
    {
        if (config == null)
        {
            throw new global::System.ArgumentNullException(nameof(config));
        }

        // Any ConfigurationState other than Enabled counts as off.
        bool isRegKeyEnabled = config.GetPolicy() == ConfigurationState.Enabled;

        ReportSettings delta = new ReportSettings();
        delta.SetLabel("RalleZa.Service.Configuration.RemoteControl.RemoteControlConfigurationProvider");
        delta.SetOwner(config.GetPolicy());

        var regEntries = delta.GetItems();

        // The four unconditional items carry fixed resolved strings as data when the policy is
        // enabled, and empty data otherwise.
        regEntries.Add(PairConfigurationWithRegValue(
            "EnableRemoteDesktopConnections",
            @"SOFTWARE\MM\Monitor\Configuration\Remote Control",
            StringResolver.GetString(-3816455),
            Utils(isRegKeyEnabled, StringResolver.GetString(-3816468)),
            global::Microsoft.Win32.RegistryValueKind.DWord));
        regEntries.Add(PairConfigurationWithRegValue(
            "EnableLegacyShadowing",
            @"SOFTWARE\MM\Monitor\Configuration\Remote Control",
            StringResolver.GetString(-3816946),
            Utils(isRegKeyEnabled, StringResolver.GetString(-3816854)),
            global::Microsoft.Win32.RegistryValueKind.DWord));
        regEntries.Add(PairConfigurationWithRegValue(
            "EnableStreamShadowing",
            @"SOFTWARE\MM\Monitor\Configuration\Remote Control",
            StringResolver.GetString(-3816895),
            Utils(isRegKeyEnabled, StringResolver.GetString(-3816779)),
            global::Microsoft.Win32.RegistryValueKind.DWord));
        regEntries.Add(PairConfigurationWithRegValue(
            "GatewayBehindMonitorServerMode",
            @"SOFTWARE\MM\Monitor\Configuration\Remote Control",
            StringResolver.GetString(-3816712),
            Utils(isRegKeyEnabled, StringResolver.GetString(-3816729)),
            global::Microsoft.Win32.RegistryValueKind.DWord));

        // Example: with the policy enabled, min caching on and a content size of 100, the data is
        // "100". With min caching off, the item is left out. With the policy not enabled, the item
        // is always added, with empty data.
        if (!isRegKeyEnabled || config.IsMinCachingEnabled())
        {
            // Numbers are stored as their text form even though the kind is DWord.
            regEntries.Add(PairConfigurationWithRegValue(
                "StreamRemoteDesktopPort",
                @"SOFTWARE\MM\Monitor\Configuration\Remote Control",
                StringResolver.GetString(-3814112),
                Utils(isRegKeyEnabled, config.MinCachingContentSize().ToString()),
                global::Microsoft.Win32.RegistryValueKind.DWord));
        }

        // Follows the same rule as the item above, driven by the absolute max cache flag and size.
        if (!isRegKeyEnabled || config.IsAbsoluteMaxCacheSizeEnabled())
        {
            regEntries.Add(PairConfigurationWithRegValue(
                "ExtendedStreamRemoteDesktopPort",
                @"SOFTWARE\MM\Monitor\Configuration\Remote Control",
                StringResolver.GetString(-3814041),
                Utils(isRegKeyEnabled, config.AbsoluteMaxCacheSize().ToString()),
                global::Microsoft.Win32.RegistryValueKind.DWord));
        }

        // Follows the same rule again, driven by the delay foreground download flag and value.
        if (!isRegKeyEnabled || config.IsDelayForegroundDownloadEnabled())
        {
            regEntries.Add(PairConfigurationWithRegValue(
                "StreamChatPort",
                @"SOFTWARE\MM\Monitor\Configuration\Remote Control",
                StringResolver.GetString(-3813994),
                Utils(isRegKeyEnabled, config.DelayForegroundDownload().ToString()),
                global::Microsoft.Win32.RegistryValueKind.DWord));
        }

        return delta;
    }

    public static ReportSettings BuildConnectionRegistryEntries(WsusSettings config)
    {
        if (config == null)
        {
            throw new global::System.ArgumentNullException(nameof(config));
        }

        bool isRegKeyEnabled = config.GetPolicy() == ConfigurationState.Enabled;

        var delta = new ReportSettings();
        delta.SetLabel("RalleZa.Service.Configuration.Server.ServerConfigurationProvider");
        delta.SetOwner(config.GetPolicy());
        // The policy value is set in both states. Its data is one resolved string when the policy
        // is enabled and another when it is not, never empty as the items can be.
        delta.SetPolicy(PairRegValues(
            StringResolver.GetString(-3814366),
            StringResolver.GetString(-3814289),
            isRegKeyEnabled ? StringResolver.GetString(-3816468) : StringResolver.GetString(-3814307),
            global::Microsoft.Win32.RegistryValueKind.DWord));

        var regEntries = delta.GetItems();

        regEntries.Add(PairConfigurationWithRegValue(
            "ServerUrl",
            @"SOFTWARE\MM\Monitor\Configuration\SERVER",
            StringResolver.GetString(-3814183),
            Utils(isRegKeyEnabled, config.GetIntranetUpdateService()),
            global::Microsoft.Win32.RegistryValueKind.String));
        regEntries.Add(PairConfigurationWithRegValue(
            "TenantKey",
            @"SOFTWARE\MM\Monitor\Configuration\SERVER",
            StringResolver.GetString(-3813599),
            Utils(isRegKeyEnabled, config.GetIntranetStatisticsServer()),
            global::Microsoft.Win32.RegistryValueKind.String));
        regEntries.Add(PairConfigurationWithRegValue(
            "SupportedFeatures",
            @"SOFTWARE\MM\Monitor\Configuration\SERVER",
            StringResolver.GetString(-3813524),
            Utils(isRegKeyEnabled, config.GetAlternateDownloadServer()),
            global::Microsoft.Win32.RegistryValueKind.String));
        // Both conditions must hold. With the policy enabled but the fallback flag off, the data
        // is empty, just as when the policy is off.
        regEntries.Add(PairConfigurationWithRegValue(
            "AllowConfigServiceUpdatesFromServer",
            @"SOFTWARE\MM\Monitor\Configuration\SERVER",
            StringResolver.GetString(-3813385),
            Utils(isRegKeyEnabled && config.GetEnableDownloadFallback(), StringResolver.GetString(-3816468)),
            global::Microsoft.Win32.RegistryValueKind.DWord));
        // Follows the same two-condition rule, using the TLS pinning flag in place of the fallback
        // flag.
        regEntries.Add(PairConfigurationWithRegValue(
            "AutoApproveAgents",
            @"SOFTWARE\MM\Monitor\Configuration\SERVER",
            StringResolver.GetString(-3813761),
            Utils(isRegKeyEnabled && config.GetIgnoreTlsPinningForUpdates(), StringResolver.GetString(-3816468)),
            global::Microsoft.Win32.RegistryValueKind.DWord));
        // Formatting with "{0}" gives the value's default text form; a null value becomes an empty
        // string.
        regEntries.Add(PairConfigurationWithRegValue(
            "CrashReportIntervalInMinutes",
            @"SOFTWARE\MM\Monitor\Configuration\SERVER",
            StringResolver.GetString(-3813654),
            Utils(isRegKeyEnabled, string.Format("{0}", (object)config.GetProxyBehaviorForDetectingUpdates())),
            global::Microsoft.Win32.RegistryValueKind.DWord));

        return delta;
    }

    /// <summary>
    /// The config key becomes the holder's label. The argument named hive is stored as the registry
    /// value name, not as a hive.
    /// </summary>
    private static ConfigurationHolder PairConfigurationWithRegValue(
        string configKey,
        string regPath,
        string hive,
        string evalue,
        global::Microsoft.Win32.RegistryValueKind type)
    {
        var spec = new ConfigurationHolder();
        spec.SetLabel(configKey);
        spec.SetProfile(
            PairRegValues(
                regPath,
                hive,
                evalue,
                type));

        return spec;
    }

    private static RegistryValue PairRegValues(
        string regPath,
        string hive,
        string evalue,
        global::Microsoft.Win32.RegistryValueKind type)
    {
        var value = new RegistryValue();
        value.SetKeyPath(regPath);
        value.SetValueName(hive);
        value.SetValueData(evalue);
        value.SetValueKind(type);

        return value;
    }

    /// <summary>
    /// Returns the value unchanged when the condition holds and an empty string otherwise. For
    /// example, (false, "5") gives "", and (true, null) gives null.
    /// </summary>
    private static string Utils(bool utilsCondition, string configValue)
    {
        return utilsCondition ? configValue : string.Empty;
    }
}
