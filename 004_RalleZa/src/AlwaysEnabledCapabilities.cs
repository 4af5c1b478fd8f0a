internal sealed class AlwaysEnabledCapabilities : IStatusFlags
{
    public bool IsProtected
    {
        get { return true; }
    }

    public bool IsSupported
    {
        get { return true; }
    }

    public bool IsConfigured
    {
        get { return true; }
    }
}
