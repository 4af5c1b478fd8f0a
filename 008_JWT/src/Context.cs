/// <summary>
/// The token check of a provider's worker: signature and times against the UTC clock.
/// </summary>
public sealed class Context : UnixTimeConverter
{
    public Context()
        : base(new ConfigModel(), new UtcClock())
    {
    }
}
