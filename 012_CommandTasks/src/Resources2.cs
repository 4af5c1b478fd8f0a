/*
 * Gives typed access to the bitmaps and icon in this assembly's PCMonitorTask.Resources resource
 * set. The ResourceManager is created on first use and kept in a static field. Lookups use the
 * culture set through SetResourceCulture; it stays null unless set, and the ResourceManager then
 * uses the current UI culture.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
internal sealed class Resources2
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources2()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            ResourceManager manager = new ResourceManager("PCMonitorTask.Resources", typeof(Resources2).Assembly);
            resourceMan = manager;
        }
        return resourceMan;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static Bitmap GetPrimaryBitmap()
    {
        object obj2 = GetResourceManager().GetObject("Agent_tray_green", resourceCulture);
        // A missing resource returns null; a resource of another type makes the cast throw.
        return (Bitmap) obj2;
    }

    internal static Bitmap GetSecondaryBitmap()
    {
        object obj2 = GetResourceManager().GetObject("Agent_tray_red", resourceCulture);
        return (Bitmap) obj2;
    }

    internal static Icon GetTrayIcon()
    {
        object obj2 = GetResourceManager().GetObject("trayAgent", resourceCulture);
        return (Icon) obj2;
    }
}
