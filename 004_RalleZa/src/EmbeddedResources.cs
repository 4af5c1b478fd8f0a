using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

/// <summary>
/// A strongly-typed resource class, for looking up embedded resources.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal sealed class EmbeddedResources
{
    private static ResourceManager _resourceManager;
    private static CultureInfo _resourceCulture;

    internal EmbeddedResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (_resourceManager == null)
        {
            var resourceManager = new ResourceManager(StringResolver.GetString(-3833061), typeof(EmbeddedResources).Assembly);
            _resourceManager = resourceManager;
        }

        return _resourceManager;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return _resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo culture)
    {
        _resourceCulture = culture;
    }

    internal static byte[] GetBinaryResourceOne()
    {
        object resource = GetResourceManager().GetObject(StringResolver.GetString(-3833072), _resourceCulture);
        return (byte[])resource;
    }

    internal static byte[] GetBinaryResourceTwo()
    {
        object resource = GetResourceManager().GetObject(StringResolver.GetString(-3833084), _resourceCulture);
        return (byte[])resource;
    }
}
