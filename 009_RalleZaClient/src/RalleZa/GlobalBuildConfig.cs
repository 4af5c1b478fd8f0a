//-----------------------------------------------------------------------------
//
// DO NOT MODIFY THIS FILE. IT'S AUTOMATICALLY GENERATED AT BUILD TIME.
//
//-----------------------------------------------------------------------------
using System;
using System.Linq;

namespace RalleZa
{
    /// <summary>
    /// Holds build-wide settings as const fields plus one static readonly array, and has no access
    /// modifier, so it is internal to its assembly. Each const is copied into every caller when
    /// that caller is compiled, so a change here reaches other assemblies only after they are
    /// rebuilt; the static readonly array is read at run time instead.
    /// </summary>
    class GlobalBuildConfig
    {
        public const string CommitHash = "<commithash>";

        public const string PublisherShortName = "Pridavex";
        public const string PublisherName = "Pridavex";
        public const string PublisherCopyright = "Copyright © 2001-2025 Pridavex International Limited";
        public const string PublisherHTMLSafeCopyright = "&copy; 2001-2025 Pridavex International Limited";

        // Domains/Subdomains
        public const string DomainBaseName = "service.example";
        /// <summary>
        /// The subdomain is kept apart from DomainBaseName, and no combined host name is defined in
        /// this class.
        /// </summary>
        public const string SubDomainName = "vsax";

        // Product details
        public const string ProductName = "VSA X";
        /// <summary>
        /// The same name as ProductName with the space removed.
        /// </summary>
        public const string PathSafeProductName = "VSAX";

        public const string UnifiedProductName = "Pridavex";
        public const string UnifiedPathSafeProductName = "Pridavex";

        /// <summary>
        /// Both versions are strings, so comparing them as text orders them lexically, with "9"
        /// sorting after "10".
        /// </summary>
        public const string ProductVersion = "10.15.0";
        public const string ProductReleaseVersion = "1122";

        public const Int32 DBServerVersion = 351;
        /// <summary>
        /// Declared Int64, while the other two numeric version constants are Int32.
        /// </summary>
        public const Int64 ProductAgentUpdateVersion = 2025012302;
        public const Int32 ProductClientsUpdateVersion = 2024112201;

        /// <summary>
        /// Names used for the Windows service and the IIS web site.
        /// </summary>
        public const string WindowsServiceName = "VSAX";
        public const string IISWebSiteName = "vsax";
        public const string ProductCodePrefix = "VSX";
        // end of Product details

        // Public endpoints
        public const string Website = "www.publisher.example";
        /// <summary>
        /// These website values hold a host and path without a scheme, unlike PublicLogo and
        /// ObjectStorageUrl, which include https.
        /// </summary>
        public const string WebsiteSupport = "helpdesk.publisher.example/hc";
        public const string WebsiteEULA = "www.publisher.example/legal/pridavex-master-agreement";
        public const string WebsitePrivacy = "www.publisher.example/legal/pridavex-privacy-statement";
        public const string WebsiteKnowledgeBase = "help.publisher.example/help";
        public const string WebsiteBlog = "www.publisher.example/blog";
        public const string WebsiteAdminUserManual = "helpdesk.publisher.example/hc/en-gb#/rmm/endpoint_management";
        public const string WebsiteEnterprise = "www.publisher.example/products/vsa";
        public const string WebsiteEnterpriseEvaluation = "www.publisher.example/get-started/vsa-trial/";

        public const string PublicLogo = "https://slv.service.example/Resources/pridavex-logo-one-liner-headline.png";
        public const string PublicLogoWhite = "https://slv.service.example/Resources/pridavex-logo-one-liner-headline.png";

        /// <summary>
        /// The licensing, dispatcher and provisioning values are bare host names with no scheme or
        /// path.
        /// </summary>
        public const string ServiceLicensing1 = "slv.service.example";
        public const string ServiceLicensing2 = "slv2.service.example";
        public const string ServiceDispatcher = "dispatcher.service.example";
        public const string ServiceProvisioning = "provisioning.service.example";

        public const string PhoneSupport = "+1 555-0100";

        public const string EmailSupport = "support@publisher.example";
        public const string EmailInfo = "info@publisher.example";
        public const string EmailSales = "sales@publisher.example";
        public const string EmailOPS = "ops@service.example";
        public const string EmailAdmin = "admin@service.example";
        public const string EmailFeedback = "feedback@publisher.example";
        public const string EmailNews = "sales@publisher.example";
        public const string EmailPayments = "sales@publisher.example";
        public const string ObjectStorageUrl = "https://storage.service.example";

        public const string ProductLogo = "";

        //Public endpoints

        // Billing
        public const bool SupportsOnlineBilling = false;

        // Additional Providers
        public const bool SupportsWebroot = false;
        /// <summary>
        /// Because the feature switches are const bool, a condition on one of them is a constant
        /// expression in every caller.
        /// </summary>
        public const bool SupportsBitdefender = false;

        // Slack
        public const bool SupportsSlack = false;

        // ConnectWise integration
        public const bool SupportsConnectWise = false;

        // Cloud Backup
        public const bool SupportsCloudBackup = false;

        // Extra link businesses
        public static readonly string[] PSAServersWhitelist = { "bms.publisher.example", "bmsemea.publisher.example", "bmsapac.publisher.example" };

        // Mobile Links

        public const string MobileIosLink = "www.publisher.example";
        public const string MobileAndroidLink = "www.publisher.example";

        // Social Links
        public const string SocialFacebook = "www.publisher.example";
        public const string SocialYoutube = "www.publisher.example";
        public const string SocialDiscord = "www.publisher.example";
        public const string SocialLinkedin = "www.publisher.example";
        public const string SocialTwitter = "www.publisher.example";

        // LibreHardwareMonitorLib download URL
        public const string LinkLibHardwareMonitorRepo = "https://slv.service.example/Resources/librehardwaremonitor_public.7z";

        // SNS ARN
        public const string SNSAppleARN = "<SNS_APPLE_ARN>";

        // Requests
        public const string FeatureRequestsURL = "helpdesk.publisher.example/hc/en-gb/requests/new";

        // Intercom
        public const string IntercomAppId = "<INTERCOM_APP_ID>";
        public const string IntercomiOSAPIKey = "<INTERCOM_IOS_API_KEY>";
        public const string IntercomAndroidAPIKey = "<INTERCOM_ANDROID_API_KEY>";

        // only used in VSA persistence
        public const bool EnableSwagger = false;

        // android app
        public const string GoogleApplicationIdPackageName = "<GOOGLE_APPLICATION_ID>";

        // integration code is used by auto task partner to track referrals from the marketplace
        public const string AutotaskIntegrationCode = "<AUTOTASK_INTEGRATION_CODE>";

        // Autotask Partner ID
        public const string AutotaskPartnerId = "<AUTOTASK_PARTNER_ID>";

        // ConnectWise partner ID
        public const string ConnectWiseClientID = "<CONNECTWISE_CLIENT_ID>";

        // url we use to download the msi for the agent install
        public const string MSIDownloadBaseURL = "https://slv.service.example/download/";

        // external template url
        public const string ExternalTemplateBaseUrl = "";

        // URL used to fetch the Patch management guide
        public const string PatchManagementGuideUrl = "";

        // URL used to fetch the Antivirus guide
        public const string AntivirusGuideUrl = "";

        // PSA onboarding
        public const string PsaOnboardingUrl = "";

        // dashboard on the add-ons tab, dev only
        public const string AddonDashboardDevUrl = "";

        // test email subject
        public const string TestEmailSubject = "VSA X Email Test";

        /// <summary>
        /// Has no scheme, while WebApplicationSlvEndpointUrl below includes https.
        /// </summary>
        public const string WebApplicationEndpointUrl = "service.example/WebApp.svc";

        public const string WebApplicationSlvEndpointUrl = "https://slv.service.example/WebApp.svc";

        /// <summary>
        /// Starts with the same text as MSIDownloadBaseURL but is written out in full rather than
        /// built from it.
        /// </summary>
        public const string MacAgentPkgLink = "https://slv.service.example/download/VSAX.pkg";
        
        /// <summary>
        /// A const string may be null; reading LicenseTemplate yields null.
        /// </summary>
        public const string LicenseTemplate = null;

        // MDM Client id
        public const string MDMClientId = "<MDM_CLIENT_ID>";
    }
}
