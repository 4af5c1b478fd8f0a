namespace RalleZa
{
    /// <summary>
    /// What a brand cannot choose: the build's version data, from this assembly's
    /// <see cref="GlobalBuildConfig"/>. A brand supplies its publisher names itself.
    /// </summary>
    public abstract class BrandConfigBase
    {
        public abstract string PublisherShortName { get; }
        public abstract string PublisherName { get; }
        public abstract string PublisherCopyright { get; }
        public abstract string PublisherHTMLSafeCopyright { get; }
        public abstract string UnifiedProductName { get; }
        public abstract string UnifiedPathSafeProductName { get; }

        public string CommitHash => GlobalBuildConfig.CommitHash;
        public string ProductVersion => GlobalBuildConfig.ProductVersion;
        public string ProductReleaseVersion => GlobalBuildConfig.ProductReleaseVersion;
        public int DBServerVersion => GlobalBuildConfig.DBServerVersion;
        public long ProductAgentUpdateVersion => GlobalBuildConfig.ProductAgentUpdateVersion;
        public int ProductClientsUpdateVersion => GlobalBuildConfig.ProductClientsUpdateVersion;
    }
}
