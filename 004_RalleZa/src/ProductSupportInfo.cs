/// <summary>
/// Carries availability, version and languages for a product; Languages may be null.
/// </summary>
public sealed class ProductSupportInfo
{
    public ProductSupportInfo()
    {
    }

    public bool IsAvailable { get; set; }

    public string ProductVersion { get; set; }

    public System.Collections.Generic.List<string> Languages { get; set; }
}
