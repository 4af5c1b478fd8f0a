/*
 * Single shared brand configuration that supplies IBrandConfig consumers with product names,
 * publisher details, web and support addresses, feature switches and keys. Almost every string is
 * looked up through StringResolver on each property read, nothing is cached, and array properties
 * build a new array each time. Some values are composed from others, such as the lower-cased brand
 * taken from the product code prefix and the download links built around Website. Version and
 * build members come from BrandConfigBase through explicit interface implementations.
 */
using RalleZa;

public sealed class ProductBrandConfig : BrandConfigBase, IBrandConfig
{
	/// <summary>
	/// The private constructor together with the static instance makes GetInstance the only way to
	/// obtain the configuration.
	/// </summary>
	ProductBrandConfig()
	{
	}

	static readonly ProductBrandConfig _instance = new ProductBrandConfig();

	public static ProductBrandConfig GetInstance() => _instance;

	/// <summary>
	/// Follows ProductCodePrefix, so changing that string changes the brand too. It is lower-cased
	/// with the invariant culture, so the result does not depend on the machine's locale.
	/// </summary>
	public string Brand => ProductCodePrefix.ToLowerInvariant();

	public string DomainBaseName => StringResolver.GetString(-3808421);

	/// <summary>
	/// Resolves the same resolver key as IISWebSiteName.
	/// </summary>
	public string SubDomainName => StringResolver.GetString(-3808440);

	public string ProductName => StringResolver.GetString(-3808327);

	public string PathSafeProductName => ProductName;

	public override string PublisherShortName => StringResolver.GetString(-3808342);

	/// <summary>
	/// Built by appending a second resolved string to PublisherShortName.
	/// </summary>
	public override string PublisherName => PublisherShortName + StringResolver.GetString(-3808354);

	public override string PublisherCopyright => StringResolver.GetString(-3808374);

	public override string PublisherHTMLSafeCopyright => StringResolver.GetString(-3808293);

	/// <summary>
	/// UnifiedProductName, UnifiedPathSafeProductName and PathSafeProductName all end at
	/// ProductName.
	/// </summary>
	public override string UnifiedProductName => ProductName;

	public override string UnifiedPathSafeProductName => UnifiedProductName;

	public string WindowsServiceName => StringResolver.GetString(-3808719);

	public string IISWebSiteName => StringResolver.GetString(-3808440);

	public string ProductCodePrefix => StringResolver.GetString(-3808736);

	public string Website => StringResolver.GetString(-3808738);

	public string WebsiteSupport => StringResolver.GetString(-3808761);

	public string WebsiteEULA => StringResolver.GetString(-3808672);

	public string WebsitePrivacy => StringResolver.GetString(-3808692);

	public string WebsiteKnowledgeBase => StringResolver.GetString(-3808595);

	public string WebsiteBlog => StringResolver.GetString(-3808632);

	public string WebsiteAdminUserManual => StringResolver.GetString(-3808524);

	public string WebsiteEnterprise => StringResolver.GetString(-3808567);

	public string WebsiteEnterpriseEvaluation => StringResolver.GetString(-3805905);

	public string PublicLogo => StringResolver.GetString(-3805830);

	public string PublicLogoWhite => StringResolver.GetString(-3805762);

	public string ServiceLicensing1 => StringResolver.GetString(-3805705);

	public string ServiceLicensing2 => StringResolver.GetString(-3805736);

	public string ServiceDispatcher => StringResolver.GetString(-3805760);

	public string ServiceProvisioning => StringResolver.GetString(-3806174);

	public string PhoneSupport => StringResolver.GetString(-3806206);

	public string EmailSupport => StringResolver.GetString(-3806092);

	public string EmailInfo => StringResolver.GetString(-3806127);

	public string EmailSales => StringResolver.GetString(-3806023);

	public string EmailOPS => StringResolver.GetString(-3806048);

	public string EmailAdmin => StringResolver.GetString(-3806071);

	public string EmailFeedback => StringResolver.GetString(-3805968);

	public string EmailNews => StringResolver.GetString(-3805988);

	public string EmailPayments => StringResolver.GetString(-3806012);

	/// <summary>
	/// Feature switches are fixed to true rather than resolved.
	/// </summary>
	public bool SupportsOnlineBilling => true;

	public bool SupportsWebroot => true;

	public bool SupportsBitdefender => true;

	public bool SupportsSlack => true;

	public bool SupportsCloudBackup => true;

	public string MobileIosLink => StringResolver.GetString(-3805408);

	public string MobileAndroidLink => StringResolver.GetString(-3805326);

	public string SocialFacebook => StringResolver.GetString(-3805270);

	public string SocialYoutube => StringResolver.GetString(-3805310);

	public string SocialDiscord => StringResolver.GetString(-3805218);

	public string SocialLinkedin => StringResolver.GetString(-3805675);

	public string SocialTwitter => StringResolver.GetString(-3805604);

	public string ObjectStorageUrl => StringResolver.GetString(-3805514);

	public string ProductLogo => StringResolver.GetString(-3805564);

	/// <summary>
	/// A new one-element array is returned on each read, so a caller can change it without
	/// affecting later reads.
	/// </summary>
	public string[] PSAServersWhitelist => new[] { StringResolver.GetString(-3806954) };

	public string LinkLibHardwareMonitorRepo => StringResolver.GetString(-3806849);

	public string SNSAppleARN => StringResolver.GetString(-3806912);

	public string IntercomAppId => StringResolver.GetString(-3806835);

	public string IntercomiOSAPIKey => StringResolver.GetString(-3806722);

	public string IntercomAndroidAPIKey => StringResolver.GetString(-3806777);

	public string GoogleApplicationIdPackageName => StringResolver.GetString(-3807220);

	public string AutotaskIntegrationCode => StringResolver.GetString(-3807126);

	/// <summary>
	/// Null, not empty, for this brand, so readers must allow null, as with LicenseTemplate.
	/// </summary>
	public string AutotaskPartnerId => null;

	/// <summary>
	/// Places Website between a resolved prefix and suffix; MacAgentPkgLink uses the same prefix
	/// key with its own suffix.
	/// </summary>
	public string MSIDownloadBaseURL => StringResolver.GetString(-3807159) + Website + StringResolver.GetString(-3807046);

	public string ExternalTemplateBaseUrl => StringResolver.GetString(-3807063);

	public string PatchManagementGuideUrl => StringResolver.GetString(-3807102);

	public string AntivirusGuideUrl => StringResolver.GetString(-3807022);

	public string PsaOnboardingUrl => StringResolver.GetString(-3806429);

	public string AddonDashboardDevUrl => StringResolver.GetString(-3806348);

	public string TestEmailSubject => StringResolver.GetString(-3806287);

	public string WebApplicationEndpointUrl => StringResolver.GetString(-3806299);

	public string WebApplicationSlvEndpointUrl => StringResolver.GetString(-3806329);

	public string MacAgentPkgLink => StringResolver.GetString(-3807159) + Website + StringResolver.GetString(-3806243);

	public string LicenseTemplate => null;

	/// <summary>
	/// Two keys, returned in a fresh array on each read.
	/// </summary>
	public string[] RsaPubKeys => new[] { StringResolver.GetString(-3806664), StringResolver.GetString(-3804147) };

	public string WorkingFolderWindows => StringResolver.GetString(-3803566);

	/// <summary>
	/// These explicit implementations expose the base class's version and build values through
	/// IBrandConfig without adding public members here.
	/// </summary>
	string IBrandConfig.CommitHash => base.CommitHash;

	string IBrandConfig.ProductVersion => base.ProductVersion;

	string IBrandConfig.ProductReleaseVersion => base.ProductReleaseVersion;

	int IBrandConfig.DBServerVersion => base.DBServerVersion;

	long IBrandConfig.ProductAgentUpdateVersion => base.ProductAgentUpdateVersion;

	int IBrandConfig.ProductClientsUpdateVersion => base.ProductClientsUpdateVersion;
}
