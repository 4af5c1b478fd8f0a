/// <summary>
/// Proxy choice: the system proxy only, or a fallback to the user proxy.
/// </summary>
public enum ProxyMode
{
    SystemProxyOnly = 0,
    FallbackToUserProxy = 1
}
