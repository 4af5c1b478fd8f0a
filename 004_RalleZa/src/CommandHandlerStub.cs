/// <summary>
/// Supplies the LoggerBase it extends with a logger name resolved from a fixed string identifier.
/// </summary>
internal sealed class CommandHandlerStub : LoggerBase
{
    public CommandHandlerStub(INameProvider nameProvider) : base(nameProvider)
    {
    }

    protected sealed override string GetLoggerName()
    {
        return StringResolver.GetString(-3864995);
    }
}
