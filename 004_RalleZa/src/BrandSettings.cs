/*
 * Supplies one brand's fixed identity values: names, web and email addresses, service endpoints,
 * feature switches and keys. Most string properties call StringLookup.GetString with a numeric key
 * on every read, and nothing is cached here. Several properties use the same key and so return the
 * same text. The one instance is built when the type initializes and is handed out by GetInstance.
 * The version and build values are reached only through the IBrandConfig interface and come
 * straight from the base class.
 */
using System;
using RalleZa;

public sealed class BrandSettings : BrandConfigBase, IBrandConfig
{
	/// <summary>
	/// Derived from ProductCodePrefix and lowercased with the invariant culture, so it always
	/// follows whatever that lookup returns.
	/// </summary>
	public string Brand
	{
		get
		{
			return this.ProductCodePrefix.ToLowerInvariant();
		}
	}

	public string DomainBaseName
	{
		get
		{
			return StringLookup.GetString(-629749350);
		}
	}

	public string SubDomainName
	{
		get
		{
			return StringLookup.GetString(-629749365);
		}
	}

	public string ProductName
	{
		get
		{
			return StringLookup.GetString(-629749328);
		}
	}

	public string PathSafeProductName
	{
		get
		{
			return StringLookup.GetString(-629749340);
		}
	}

	/// <summary>
	/// Uses the same lookup key as PathSafeProductName, so the service name and the path-safe
	/// product name are always the same text.
	/// </summary>
	public string WindowsServiceName
	{
		get
		{
			return StringLookup.GetString(-629749340);
		}
	}

	public string IISWebSiteName
	{
		get
		{
			// Uses the same key as SubDomainName, so the IIS site name matches the subdomain name.
			return StringLookup.GetString(-629749365);
		}
	}

	public string ProductCodePrefix
	{
		get
		{
			return StringLookup.GetString(-629749335);
		}
	}

	public string Website
	{
		get
		{
			return StringLookup.GetString(-629749281);
		}
	}

	public string WebsiteSupport
	{
		get
		{
			return StringLookup.GetString(-629749302);
		}
	}

	public string WebsiteEULA
	{
		get
		{
			return StringLookup.GetString(-629749267);
		}
	}

	public string WebsitePrivacy
	{
		get
		{
			return StringLookup.GetString(-629750214);
		}
	}

	public string WebsiteKnowledgeBase
	{
		get
		{
			return StringLookup.GetString(-629750154);
		}
	}

	public string WebsiteBlog
	{
		get
		{
			return StringLookup.GetString(-629750123);
		}
	}

	public string WebsiteAdminUserManual
	{
		get
		{
			return StringLookup.GetString(-629750133);
		}
	}

	public string WebsiteEnterprise
	{
		get
		{
			return StringLookup.GetString(-629750065);
		}
	}

	public string WebsiteEnterpriseEvaluation
	{
		get
		{
			return StringLookup.GetString(-629750035);
		}
	}

	public string PublicLogo
	{
		get
		{
			return StringLookup.GetString(-629749967);
		}
	}

	public string PublicLogoWhite
	{
		get
		{
			// Uses the same key as PublicLogo, so both logo properties return the same value.
			return StringLookup.GetString(-629749967);
		}
	}

	public string ServiceLicensing1
	{
		get
		{
			return StringLookup.GetString(-629749895);
		}
	}

	public string ServiceLicensing2
	{
		get
		{
			return StringLookup.GetString(-629749866);
		}
	}

	public string ServiceDispatcher
	{
		get
		{
			return StringLookup.GetString(-629749886);
		}
	}

	public string ServiceProvisioning
	{
		get
		{
			return StringLookup.GetString(-629749832);
		}
	}

	public string PhoneSupport
	{
		get
		{
			return StringLookup.GetString(-629749796);
		}
	}

	public string EmailSupport
	{
		get
		{
			return StringLookup.GetString(-629749770);
		}
	}

	public string EmailInfo
	{
		get
		{
			return StringLookup.GetString(-629749779);
		}
	}

	public string EmailSales
	{
		get
		{
			return StringLookup.GetString(-629750777);
		}
	}

	public string EmailOPS
	{
		get
		{
			return StringLookup.GetString(-629750736);
		}
	}

	public string EmailAdmin
	{
		get
		{
			return StringLookup.GetString(-629750739);
		}
	}

	public string EmailFeedback
	{
		get
		{
			return StringLookup.GetString(-629750696);
		}
	}

	public string EmailNews
	{
		get
		{
			// Uses the same key as EmailSales. EmailPayments does too, so all three addresses are
			// the same text.
			return StringLookup.GetString(-629750777);
		}
	}

	public string EmailPayments
	{
		get
		{
			return StringLookup.GetString(-629750777);
		}
	}

	public string ObjectStorageUrl
	{
		get
		{
			return StringLookup.GetString(-629750661);
		}
	}

	/// <summary>
	/// Returns an empty string rather than null. Callers test for emptiness to tell that no logo is
	/// set.
	/// </summary>
	public string ProductLogo
	{
		get
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Every Supports* switch in this class returns a constant false, so features gated on them
	/// stay off for this brand.
	/// </summary>
	public bool SupportsOnlineBilling
	{
		get
		{
			return false;
		}
	}

	public bool SupportsWebroot
	{
		get
		{
			return false;
		}
	}

	public bool SupportsBitdefender
	{
		get
		{
			return false;
		}
	}

	public bool SupportsSlack
	{
		get
		{
			return false;
		}
	}

	public bool SupportsCloudBackup
	{
		get
		{
			return false;
		}
	}

	public string MobileIosLink
	{
		get
		{
			// The mobile and social link properties all reuse the Website key, so each one returns
			// the same address as Website.
			return StringLookup.GetString(-629749281);
		}
	}

	public string MobileAndroidLink
	{
		get
		{
			return StringLookup.GetString(-629749281);
		}
	}

	public string SocialFacebook
	{
		get
		{
			return StringLookup.GetString(-629749281);
		}
	}

	public string SocialYoutube
	{
		get
		{
			return StringLookup.GetString(-629749281);
		}
	}

	public string SocialDiscord
	{
		get
		{
			return StringLookup.GetString(-629749281);
		}
	}

	public string SocialLinkedin
	{
		get
		{
			return StringLookup.GetString(-629749281);
		}
	}

	public string SocialTwitter
	{
		get
		{
			return StringLookup.GetString(-629749281);
		}
	}

	public string[] PSAServersWhitelist
	{
		get
		{
			// Each read builds a new three-element array. A caller that changes the array does not
			// affect other callers.
			return new string[]
			{
				StringLookup.GetString(-629750649),
				StringLookup.GetString(-629750606),
				StringLookup.GetString(-629750615)
			};
		}
	}

	public string LinkLibHardwareMonitorRepo
	{
		get
		{
			return StringLookup.GetString(-629750592);
		}
	}

	public string SNSAppleARN
	{
		get
		{
			return StringLookup.GetString(-629750516);
		}
	}

	public string IntercomAppId
	{
		get
		{
			return StringLookup.GetString(-629750463);
		}
	}

	public string IntercomiOSAPIKey
	{
		get
		{
			return StringLookup.GetString(-629750414);
		}
	}

	public string IntercomAndroidAPIKey
	{
		get
		{
			return StringLookup.GetString(-629750389);
		}
	}

	public string GoogleApplicationIdPackageName
	{
		get
		{
			return StringLookup.GetString(-629750336);
		}
	}

	public string AutotaskIntegrationCode
	{
		get
		{
			return StringLookup.GetString(-629750278);
		}
	}

	public string AutotaskPartnerId
	{
		get
		{
			return StringLookup.GetString(-629751271);
		}
	}

	public string MSIDownloadBaseURL
	{
		get
		{
			return StringLookup.GetString(-629751262);
		}
	}

	public string ExternalTemplateBaseUrl
	{
		get
		{
			// This URL and the four after it return empty strings. Consumers must handle a blank
			// URL.
			return string.Empty;
		}
	}

	public string PatchManagementGuideUrl
	{
		get
		{
			return string.Empty;
		}
	}

	public string AntivirusGuideUrl
	{
		get
		{
			return string.Empty;
		}
	}

	public string PsaOnboardingUrl
	{
		get
		{
			return string.Empty;
		}
	}

	public string AddonDashboardDevUrl
	{
		get
		{
			return string.Empty;
		}
	}

	public string TestEmailSubject
	{
		get
		{
			return StringLookup.GetString(-629751219);
		}
	}

	public string WebApplicationEndpointUrl
	{
		get
		{
			return StringLookup.GetString(-629751194);
		}
	}

	public string WebApplicationSlvEndpointUrl
	{
		get
		{
			return StringLookup.GetString(-629751140);
		}
	}

	public string MacAgentPkgLink
	{
		get
		{
			return StringLookup.GetString(-629751130);
		}
	}

	public string LicenseTemplate
	{
		get
		{
			// Unlike the empty-string URLs, this returns null, so callers must check for null and
			// not for emptiness.
			return null;
		}
	}

	public string[] RsaPubKeys
	{
		get
		{
			// Each read builds a new two-element array of keys from the lookup.
			return new string[]
			{
				StringLookup.GetString(-629751095),
				StringLookup.GetString(-629751546)
			};
		}
	}

	public string WorkingFolderWindows
	{
		get
		{
			return StringLookup.GetString(-629743789);
		}
	}

	/// <summary>
	/// The constructor is protected, but the class is sealed, so GetInstance is the only way to get
	/// an instance.
	/// </summary>
	protected BrandSettings()
	{
	}

	public static BrandSettings GetInstance()
	{
		return BrandSettings.instance;
	}

	/// <summary>
	/// Created once during type initialization. Every GetInstance call returns this same object.
	/// </summary>
	private static readonly BrandSettings instance = new BrandSettings();

	/// <summary>
	/// These explicit IBrandConfig members expose the base class values unchanged. They are not
	/// visible on a BrandSettings reference that has not been cast to IBrandConfig.
	/// </summary>
	string IBrandConfig.CommitHash
	{
		get
		{
			return base.CommitHash;
		}
	}

	string IBrandConfig.ProductVersion
	{
		get
		{
			return base.ProductVersion;
		}
	}

	string IBrandConfig.ProductReleaseVersion
	{
		get
		{
			return base.ProductReleaseVersion;
		}
	}

	int IBrandConfig.DBServerVersion
	{
		get
		{
			return base.DBServerVersion;
		}
	}

	long IBrandConfig.ProductAgentUpdateVersion
	{
		get
		{
			return base.ProductAgentUpdateVersion;
		}
	}

	int IBrandConfig.ProductClientsUpdateVersion
	{
		get
		{
			return base.ProductClientsUpdateVersion;
		}
	}
}
