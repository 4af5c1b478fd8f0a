namespace RalleZa.Types.SystemRegistry
{
    /// <summary>
    /// Shared facts of the registry browser: every key path starts at a root that stands for the
    /// whole computer, with the hives below it.
    /// </summary>
    public static class SystemRegistry
    {
        public static class Constants
        {
            /// <summary>The path of the root that lists the hives, e.g. "Computer\HKEY_LOCAL_MACHINE\SOFTWARE".</summary>
            public const string RootKeyPath = "Computer";

            public const string PathDelimeter = @"\";
        }
    }
}
