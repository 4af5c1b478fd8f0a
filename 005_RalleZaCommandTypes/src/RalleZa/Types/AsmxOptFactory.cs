namespace RalleZa.Types
{
    /// <summary>
    /// Wraps a value for the optional fields of the remote-desktop (ASMX) messages.
    /// </summary>
    public static class AsmxOptFactory
    {
        public static AsmxOpt<T> From<T>(T value)
        {
            return new AsmxOpt<T> { Value = value };
        }
    }
}
