namespace RalleZa
{
    /// <summary>
    /// The brand a program runs under: names, contact and download addresses, and the build's
    /// version data. Each program registers its own with <see cref="GlobalBrandConfig"/>.
    /// </summary>
    public interface IBrandConfig
    {
        string DomainBaseName { get; }
        string ProductName { get; }
        string PathSafeProductName { get; }
        string PublisherShortName { get; }
        string PublisherName { get; }
        string PublisherCopyright { get; }
        string WindowsServiceName { get; }
        string ProductCodePrefix { get; }
        string Website { get; }
        string PhoneSupport { get; }
        string EmailSupport { get; }
        string MSIDownloadBaseURL { get; }

        string CommitHash { get; }
        string ProductVersion { get; }
        string ProductReleaseVersion { get; }
        int DBServerVersion { get; }
        long ProductAgentUpdateVersion { get; }
        int ProductClientsUpdateVersion { get; }
    }
}
