/// <summary>
/// The proxy settings and whether the system proxy is used, serialized together to see whether
/// either changed.
/// </summary>
internal sealed class ProxySettingsPair<TSettings, TUseSystemProxy>
{
    public ProxySettingsPair(TSettings settings, TUseSystemProxy useSystemProxy)
    {
        Settings = settings;
        UseSystemProxy = useSystemProxy;
    }

    public TSettings Settings { get; }

    public TUseSystemProxy UseSystemProxy { get; }
}
