/// <summary>
/// Reports protected, supported and configured as true on every call, with no state and no checks.
/// </summary>
internal sealed class AlwaysEnabledCapabilities : IStatusFlags
{
    public bool IsProtected()
    {
        return true;
    }

    public bool IsSupported()
    {
        return true;
    }

    public bool IsConfigured()
    {
        return true;
    }
}
