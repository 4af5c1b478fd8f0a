/*
 * Holds one fixed set of branding values: names, publisher text, web and service endpoints,
 * contact addresses, feature flags and keys. The only instance is built when the type is first
 * used and is reached through GetInstance. Values declared with an initializer are set once at
 * construction. Expression-bodied members are worked out again on every read, and several of them
 * are derived from other members here. The members at the end expose the base class's version and
 * build values through the explicit IBrandConfig interface.
 */
using System;

public sealed class ProductBrandConfig : RalleZa.BrandConfigBase, RalleZa.IBrandConfig
{
    /// <summary>
    /// The private constructor means the only instance is the static one below.
    /// </summary>
    private ProductBrandConfig()
    {
    }

    /// <summary>
    /// Static readonly, so it is created once during type initialization and every GetInstance call
    /// returns this same object.
    /// </summary>
    private static readonly ProductBrandConfig DataFile = new ProductBrandConfig();

    public static ProductBrandConfig GetInstance()
    {
        return DataFile;
    }

    /// <summary>
    /// Derived on every read from ProductCodePrefix using culture-invariant lowercasing; for
    /// example, a prefix of "ABCD" gives "abcd".
    /// </summary>
    public string Brand => ProductCodePrefix.ToLowerInvariant();

    public string DomainBaseName { get; } = "brightdesk";
    public string SubDomainName { get; } = "pcmonitor";
    public string ProductName { get; } = "BrightDesk";
    /// <summary>
    /// Returns ProductName unchanged, so it depends on ProductName containing no characters that
    /// are unsafe in paths.
    /// </summary>
    public string PathSafeProductName => ProductName;
    public override string PublisherShortName { get; } = "BrightDeskLabs";
    /// <summary>
    /// Built from PublisherShortName with " Inc." appended, so changing the short name changes this
    /// value too.
    /// </summary>
    public override string PublisherName => PublisherShortName + " Inc.";
    public override string PublisherCopyright { get; } = "\u00A9 Example Corp.";
    public override string PublisherHTMLSafeCopyright { get; } = "&#169; Example Corp.";
    /// <summary>
    /// Both unified names simply chain back to ProductName.
    /// </summary>
    public override string UnifiedProductName => ProductName;
    public override string UnifiedPathSafeProductName => UnifiedProductName;
    public string WindowsServiceName { get; } = "pcmonsvc";
    public string IISWebSiteName { get; } = "pcmonitor";
    public string ProductCodePrefix { get; } = "BDSK";

    // All Websites/Domain
    public string Website { get; } = "brightdesk.example";
    /// <summary>
    /// Most URLs below include a scheme. Website, PublicLogo and the service entries do not, so
    /// callers must add one.
    /// </summary>
    public string WebsiteSupport { get; } = "https://portal.brightdesk.example/tickets/";
    public string WebsiteEULA { get; } = "https://legal.brightdesk.example/eula/";
    public string WebsitePrivacy { get; } = "https://legal.brightdesk.example/privacy/";
    public string WebsiteKnowledgeBase { get; } = "https://portal.brightdesk.example/kb";
    public string WebsiteBlog { get; } = "https://brightdesk.example/blog/";
    public string WebsiteAdminUserManual { get; } = "https://portal.brightdesk.example/articles/admin-guide/";
    public string WebsiteEnterprise { get; } = "https://enterprise.brightdesk.example";
    public string WebsiteEnterpriseEvaluation { get; } = "https://enterprise.brightdesk.example/sales-contact";

    public string PublicLogo { get; } = "cdn.brightdesk.example/images/logo.png";
    public string PublicLogoWhite { get; } = "cdn.brightdesk.example/images/logowhite.png";

    public string ServiceLicensing1 { get; } = "licensing.brightdesk.example/support/License.asmx?WSDL";
    public string ServiceLicensing2 { get; } = "alert.brightdesk.example/Service.asmx";
    public string ServiceDispatcher { get; } = "data.brightdesk.example/dispatcher/SupportRequest.asmx";
    public string ServiceProvisioning { get; } = "data.brightdesk.example/dispatcher/ProvisionSupport.asmx";
    public string PhoneSupport { get; } = "555-0100";

    public string EmailSupport { get; } = "support@brightdesk.example";
    public string EmailInfo { get; } = "info@brightdesk.example";
    public string EmailSales { get; } = "sales@brightdesk.example";
    public string EmailOPS { get; } = "ops@brightdesk.example";
    public string EmailAdmin { get; } = "admin@brightdesk.example";
    public string EmailFeedback { get; } = "feedback@brightdesk.example";
    public string EmailNews { get; } = "news@brightdesk.example";
    public string EmailPayments { get; } = "payment.receipts@brightdesk.example";

    public bool SupportsOnlineBilling { get; } = true;
    public bool SupportsWebroot { get; } = true;
    public bool SupportsBitdefender { get; } = true;
    public bool SupportsSlack { get; } = true;
    public bool SupportsCloudBackup { get; } = true;

    public string MobileIosLink { get; } = "https://apps.brightdesk.example/ios";
    public string MobileAndroidLink { get; } = "https://play.google.com/store/apps/details?id=com.example.brightdesk";

    // All Social Media Links
    public string SocialFacebook { get; } = "https://www.facebook.com/BrightDeskExample";
    public string SocialYoutube { get; } = "https://www.youtube.com/user/brightdeskexample";
    public string SocialDiscord { get; } = "https://discord.com/invite/EXAMPLE";
    public string SocialLinkedin { get; } = "https://www.linkedin.com/showcase/brightdeskexample";
    public string SocialTwitter { get; } = "https://twitter.com/BrightDeskExample";

    public string ObjectStorageUrl { get; } = "https://storage.brightdesk.example/";

    public string ProductLogo { get; } = "https://static.brightdesk.example/products/product-logo.png";

    /// <summary>
    /// Expression-bodied, so every read returns a new array; changes a caller makes to one copy do
    /// not reach later reads.
    /// </summary>
    public string[] PSAServersWhitelist => new string[]
    {
        "*.brightdesk.example"
    };

    public string LinkLibHardwareMonitorRepo { get; } = "https://github.com/example-org/hardware-monitor";

    public string SNSAppleARN { get; } = "<SNS_APPLE_ARN>";
    public string IntercomAppId { get; } = "<INTERCOM_APP_ID>";
    public string IntercomiOSAPIKey { get; } = "<INTERCOM_IOS_API_KEY>";
    public string IntercomAndroidAPIKey { get; } = "<INTERCOM_ANDROID_API_KEY>";

    public string GoogleApplicationIdPackageName { get; } = "com.example.brightdesk";
    public string AutotaskIntegrationCode { get; } = "<AUTOTASK_INTEGRATION_CODE>";
    /// <summary>
    /// This property and LicenseTemplate are null, and callers must handle that.
    /// </summary>
    public string AutotaskPartnerId { get; } = null;

    public string MSIDownloadBaseURL => "https://" + Website + "/downloads/get-msi/";

    public string ExternalTemplateBaseUrl { get; } = "";

    public string PatchManagementGuideUrl { get; } = "https://portal.brightdesk.example/articles/patch-management-specifications";
    public string AntivirusGuideUrl { get; } = "https://portal.brightdesk.example/articles/supported-antivirus-software";

    public string PsaOnboardingUrl { get; } = "https://portal.brightdesk.example/Home/RmmIntegration";

    public string AddonDashboardDevUrl { get; } = "https://addon-service.brightdesk.example/api/v1/";

    public string TestEmailSubject { get; } = "Test Email from BrightDesk";
    public string WebApplicationEndpointUrl { get; } = "https://brightdesk.example/api/WebApp.asmx";
    public string WebApplicationSlvEndpointUrl { get; } = "https://brightdesk.example/api/Support.asmx";

    /// <summary>
    /// Built the same way as MSIDownloadBaseURL, so both follow any change to Website.
    /// </summary>
    public string MacAgentPkgLink => "https://" + Website + "/downloads/get-dmg/agent/";

    public string LicenseTemplate => null;

    /// <summary>
    /// Like PSAServersWhitelist, a new two-element array is created on every access.
    /// </summary>
    public string[] RsaPubKeys => new string[]
    {
        "<RSA_PUBLIC_KEY_1>",
        "<RSA_PUBLIC_KEY_2>"
    };

    /// <summary>
    /// A verbatim string, so the backslash is kept literally.
    /// </summary>
    public string WorkingFolderWindows { get; } = @"C:\ProgramData\BrightDesk";

    /// <summary>
    /// These explicit interface members forward to the base class values, so they are only
    /// reachable through an IBrandConfig reference.
    /// </summary>
    string RalleZa.IBrandConfig.CommitHash => base.CommitHash;
    string RalleZa.IBrandConfig.ProductVersion => base.ProductVersion;
    string RalleZa.IBrandConfig.ProductReleaseVersion => base.ProductReleaseVersion;
    int RalleZa.IBrandConfig.DBServerVersion => base.DBServerVersion;
    long RalleZa.IBrandConfig.ProductAgentUpdateVersion => base.ProductAgentUpdateVersion;
    int RalleZa.IBrandConfig.ProductClientsUpdateVersion => base.ProductClientsUpdateVersion;
}
