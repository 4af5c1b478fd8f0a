/// <summary>
/// Logger whose name is a fixed resolved string; the name provider is passed straight to the base
/// class.
/// </summary>
internal sealed class ConfiguredComponent : LoggerBase
{
    public ConfiguredComponent(INameProvider nameProvider) : base(nameProvider)
    {
    }

    protected sealed override string GetLoggerName()
    {
        return StringResolver.GetString(-3850869);
    }
}
