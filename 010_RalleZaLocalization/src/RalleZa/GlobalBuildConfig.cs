using System;

namespace RalleZa
{
    /// <summary>
    /// Every member here except PSAServersWhitelist is const, so its value is copied into each use
    /// at compile time. A change takes effect only where the reading code is rebuilt.
    /// </summary>
    internal class GlobalBuildConfig
    {
        /// <summary>
        /// Source commit hash of the build.
        /// </summary>
        public const string CommitHash = "<commithash>";

        /// <summary>
        /// The short name of our company.
        /// </summary>
        public const string PublisherShortName = "MILAVIA Design";

        /// <summary>
        /// Official name for our publishing company.
        /// </summary>
        public const string PublisherName = "MILAVIA Design Ltd.";

        /// <summary>
        /// Official copyright line given by publishing company.
        /// </summary>
        public const string PublisherCopyright = "Copyright © 2010-2025 MILAVIA Design Ltd.";

        /// <summary>
        /// Official copyright line given by publishing company as an HTML safe string.
        /// </summary>
        public const string PublisherHTMLSafeCopyright = "&copy; 2010-2025 MILAVIA Design Ltd.";

        /// <summary>
        /// Base domain for the service being built.
        /// </summary>
        public const string DomainBaseName = "vendor.example";

        /// <summary>
        /// Domain prefix for the service being built.
        /// Used for various derived domain names.
        /// </summary>
        public const string SubDomainName = "jalnelin";

        /// <summary>
        /// Official product name.
        /// Please append TM, R, C etc if needed.
        /// </summary>
        public const string ProductName = "Jalnelin";

        /// <summary>
        /// Product version C.R.M.m.
        /// </summary>
        public const string ProductVersion = "9.12.1";

        /// <summary>
        /// Product release version r.
        /// </summary>
        public const string ProductReleaseVersion = "117";

        /// <summary>
        /// Minimum database server version.
        /// </summary>
        public const int DBServerVersion = 356;

        /// <summary>
        /// Official "safe for paths" name of the product.
        /// </summary>
        public const string PathSafeProductName = "Jalnelin";

        /// <summary>
        /// Unified official name of the product.
        /// </summary>
        public const string UnifiedProductName = "Jalnelin";

        /// <summary>
        /// Unified official "safe for paths" name of the product.
        /// </summary>
        public const string UnifiedPathSafeProductName = "Jalnelin";

        /// <summary>
        /// Both hold the same number but with different types. The value still fits in int, being
        /// below 2147483647, so the two can be kept equal.
        /// </summary>
        public const long ProductAgentUpdateVersion = 2024112201;
        public const int ProductClientsUpdateVersion = 2024112201;

        /// <summary>
        /// Windows Service name.
        /// </summary>
        public const string WindowsServiceName = "PC Monitor";

        /// <summary>
        /// Official name of IIS Web site.
        /// </summary>
        public const string IISWebSiteName = "jalnelin";

        /// <summary>
        /// Official product code prefix.
        /// </summary>
        public const string ProductCodePrefix = "PWY";

        /// <summary>
        /// Website URL.
        /// </summary>
        public const string Website = "www.vendor.example";

        /// <summary>
        /// Support site URI.
        /// </summary>
        public const string WebsiteSupport = "www.vendor.example/support";

        /// <summary>
        /// EULA URI for partners paths.
        /// </summary>
        public const string WebsiteEULA = "www.vendor.example/eula";

        /// <summary>
        /// Privacy URI for partners and community paths.
        /// </summary>
        public const string WebsitePrivacy = "www.vendor.example/privacy";

        /// <summary>
        /// Knowledge base URI.
        /// </summary>
        public const string WebsiteKnowledgeBase = "intercom.help/example-vendor";

        /// <summary>
        /// These addresses carry no scheme, unlike PublicLogo and the other full URLs further down.
        /// </summary>
        public const string WebsiteBlog = "www.vendor.example/blog";

        public const string WebsiteAdminUserManual = "www.vendor.example/adminmanual";

        public const string WebsiteEnterprise = "www.vendor.example/enterprise";

        public const string WebsiteEnterpriseEvaluation = "www.vendor.example/enterprise/evaluation";

        public const string PublicLogo = "https://example-vendor.s3-accelerate.amazonaws.com/website/logo.png";
        public const string PublicLogoWhite = "https://example-vendor.s3-accelerate.amazonaws.com/website/logotlw.png";

        /// <summary>
        /// Licensing Service URI.
        /// </summary>
        public const string ServiceLicensing1 = "slv.vendor.example";

        /// <summary>
        /// Licensing Service URI.
        /// </summary>
        public const string ServiceLicensing2 = "slv2.vendor.example";

        /// <summary>
        /// Bare host names, like ServiceLicensing1 and ServiceLicensing2, with no scheme or path.
        /// </summary>
        public const string ServiceDispatcher = "dispatcher.vendor.example";
        public const string ServiceProvisioning = "provisioning.vendor.example";

        /// <summary>
        /// Support telephone number.
        /// </summary>
        public const string PhoneSupport = "+1 555 010 0000";

        /// <summary>
        /// Support email.
        /// </summary>
        public const string EmailSupport = "support@vendor.example";

        /// <summary>
        /// General Information email.
        /// </summary>
        public const string EmailInfo = "info@vendor.example";

        /// <summary>
        /// Sales email.
        /// </summary>
        public const string EmailSales = "sales@vendor.example";

        /// <summary>
        /// Operations email.
        /// </summary>
        public const string EmailOPS = "ops@vendor.example";

        /// <summary>
        /// Administration email.
        /// </summary>
        public const string EmailAdmin = "admin@vendor.example";

        /// <summary>
        /// Feedback email.
        /// </summary>
        public const string EmailFeedback = "feedback@vendor.example";

        /// <summary>
        /// News email.
        /// </summary>
        public const string EmailNews = "news@vendor.example";

        /// <summary>
        /// Payments email.
        /// </summary>
        public const string EmailPayments = "payments@vendor.example";

        /// <summary>
        /// If True, service supports online billing.
        /// </summary>
        public const bool SupportsOnlineBilling = true;

        /// <summary>
        /// If True, service supports Webroot.
        /// </summary>
        public const bool SupportsWebroot = true;

        /// <summary>
        /// If True, service supports Bitdefender.
        /// </summary>
        public const bool SupportsBitdefender = true;

        /// <summary>
        /// If True, service supports Slack.
        /// </summary>
        public const bool SupportsSlack = true;

        /// <summary>
        /// If True, service supports ConnectWise integration.
        /// </summary>
        public const bool SupportsConnectWise = true;

        /// <summary>
        /// If True, service supports CloudBackup integration.
        /// </summary>
        public const bool SupportsCloudBackup = true;

        /// <summary>
        /// Link for Mobile - iOS .
        /// </summary>
        public const string MobileIosLink = "https://apps.apple.com/app/id/000000000";

        /// <summary>
        /// Link for Mobile - Android .
        /// </summary>
        public const string MobileAndroidLink = "https://play.google.com/store/apps/details?id=com.example.monitorapp";

        /// <summary>
        /// Social Facebook Link.
        /// </summary>
        public const string SocialFacebook = "https://www.facebook.com/example-vendor";

        /// <summary>
        /// Social Youtube Link.
        /// </summary>
        public const string SocialYoutube = "https://www.youtube.com/c/example-vendor";

        /// <summary>
        /// Social Discord Link.
        /// </summary>
        public const string SocialDiscord = "https://discord.com/channels/000000000000000000/000000000000000000";

        /// <summary>
        /// Social Linkedin Link.
        /// </summary>
        public const string SocialLinkedin = "https://ie.linkedin.com/company/example-vendor";

        /// <summary>
        /// Social Twitter Link.
        /// </summary>
        public const string SocialTwitter = "https://twitter.com/example-vendor";

        /// <summary>
        /// Base Url for Object Storage for AWS.
        /// </summary>
        public const string ObjectStorageUrl = "https://example-vendor.s3.us-east-1.amazonaws.com";

        /// <summary>
        /// Full Product Url to Logo.
        /// </summary>
        public const string ProductLogo = "https://example-vendor.intercom-mail.com/i/o/00000000/logo";

        /// <summary>
        /// GitHub link to Fork repository for LibreHardwareMonitor
        /// </summary>
        public const string LinkLibHardwareMonitorRepo = "https://github.com/example-vendor/LibreHardwareMonitor";

        public const string SNSAppleARN = "<sns-apple-arn>";

        public const string FeatureRequestsURL = "example-vendor.featureupvote.com";

        public const string IntercomAppId = "<intercom-app-id>";
        public const string IntercomiOSAPIKey = "<intercom-ios-api-key>";
        public const string IntercomAndroidAPIKey = "<intercom-android-api-key>";

        /// <summary>
        /// Off in this build. Being const, switching it takes a rebuild.
        /// </summary>
        public const bool EnableSwagger = false;

        /// <summary>
        /// A static readonly array rather than a const, since C# has no array constants. The
        /// reference is fixed, but its elements can still be assigned.
        /// </summary>
        public static readonly string[] PSAServersWhitelist = { "psa.vendor.example" };

        /// <summary>
        /// Same package id as the one in MobileAndroidLink, so the two change together.
        /// </summary>
        public const string GoogleApplicationIdPackageName = "com.example.monitorapp";

        public const string AutotaskIntegrationCode = "<autotask-integration-code>";

        /// <summary>
        /// A null const, so readers receive null rather than an empty string.
        /// </summary>
        public const string AutotaskPartnerId = null;

        public const string ConnectWiseClientID = "<connectwise-client-id>";

        /// <summary>
        /// URL used for downloads of user agent.
        /// </summary>
        public const string MSIDownloadBaseURL = @"https://www.vendor.example/download/";

        /// <summary>
        /// No trailing slash here or in the next two URLs, unlike MSIDownloadBaseURL, which ends
        /// with one. Appending a path needs a '/' for these but not for the download base.
        /// </summary>
        public const string ExternalTemplateBaseUrl = @"https://www.vendor.example/web-app";

        public const string PatchManagementGuideUrl = @"https://www.vendor.example/patch-management";

        public const string AntivirusGuideUrl = @"https://www.vendor.example/antivirus-guide";

        public const string PsaOnboardingUrl = @"https://www.vendor.example/jalnelin-psa-onboarding";

        /// <summary>
        /// Dev version endpoints
        /// </summary>
        public const string AddonDashboardDevUrl = @"https://www.dev.vendor.example/website/web-app/add-ons";

        /// <summary>
        /// The product name is repeated as a literal rather than taken from ProductName, so
        /// renaming the product means updating this too.
        /// </summary>
        public const string TestEmailSubject = "Jalnelin Test";

        /// <summary>
        /// endpoint URLs for the WebApplication.
        /// </summary>
        public const string WebApplicationEndpointUrl = @"vendor.example/WebApp.svc";

        /// <summary>
        /// Same host as ServiceLicensing1 but with a scheme and the WebApp.svc path.
        /// WebApplicationEndpointUrl above has neither the scheme nor the slv prefix.
        /// </summary>
        public const string WebApplicationSlvEndpointUrl = @"https://slv.vendor.example/WebApp.svc";

        /// <summary>
        /// The file name repeats the product name, and the path sits under MSIDownloadBaseURL as a
        /// separate literal.
        /// </summary>
        public const string MacAgentPkgLink = @"https://www.vendor.example/download/Jalnelin.pkg";

        /// <summary>
        /// Null, like AutotaskPartnerId, so readers get null rather than an empty template.
        /// </summary>
        public const string LicenseTemplate = null;

        public const string MDMClientId = "<mdm-client-id>";
    }

    /// <summary>
    /// Global assembly Constants
    /// </summary>
    internal class GlobalAssembly
    {
        internal const string ShortVersion = "9.12.1";
        internal const string Version = "9.12.1.117";
    }
}
