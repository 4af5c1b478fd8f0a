/// <summary>
/// Plain holder of a product's version, language, install date, install location and display name.
/// </summary>
public sealed class ProductInfo
{
    public ProductInfo()
    {
    }

    public string Version { get; set; }

    public string Language { get; set; }

    public string InstallDate { get; set; }

    public string InstallLocation { get; set; }

    public string ProductDisplayName { get; set; }
}
