namespace RalleZa.Types.SystemRegistry.Search
{
    public static class RegistryConstants
    {
        /// <summary>A search root that covers every hive.</summary>
        public const string AllRootKeys = SystemRegistry.Constants.RootKeyPath;
    }
}
