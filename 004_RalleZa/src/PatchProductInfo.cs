public sealed class PatchProductInfo
{
	private string productId;

	private bool isInstalled;

	private ProductInfo installationInfo;

	private ProductSupportInfo latestSupportedVersion;

	public string ProductId
	{
		get
		{
			return productId;
		}
		set
		{
			productId = value;
		}
	}

	public bool IsInstalled
	{
		get
		{
			return isInstalled;
		}
		set
		{
			isInstalled = value;
		}
	}

	public ProductInfo InstallationInfo
	{
		get
		{
			return installationInfo;
		}
		set
		{
			installationInfo = value;
		}
	}

	public ProductSupportInfo LatestSupportedVersion
	{
		get
		{
			return latestSupportedVersion;
		}
		set
		{
			latestSupportedVersion = value;
		}
	}
}
