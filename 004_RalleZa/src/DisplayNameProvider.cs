internal sealed class DisplayNameProvider : LoggerBase {
    public DisplayNameProvider(ILabeled labeled) : base(labeled) {
    }

    /// <summary>
    /// Every instance returns the same fixed source, whatever label is passed to the base.
    /// </summary>
    protected sealed override string GetLogSource() {
        return "";
    }
}
