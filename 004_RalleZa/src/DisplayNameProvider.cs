/// <summary>
/// Passes the name provider to LoggerBase and supplies a fixed constant as the logger name.
/// </summary>
internal sealed class DisplayNameProvider : LoggerBase {
    public DisplayNameProvider(INameProvider nameProvider) : base(nameProvider) {
    }

    protected sealed override string GetLoggerName() {
        return "";
    }
}
