/// <summary>
/// Supplies the logger name for its base class, looked up through StringResolver by a numeric key.
/// </summary>
internal sealed class ActionNameProvider : LoggerBase
{
    public ActionNameProvider(INameProvider nameProvider) : base(nameProvider)
    {
    }

    protected sealed override string GetLoggerName()
    {
        return StringResolver.GetString(-3802774);
    }
}
