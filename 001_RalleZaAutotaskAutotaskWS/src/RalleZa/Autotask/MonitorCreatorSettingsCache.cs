/*
 * Holds a static array of three HTTP header names.
 */
namespace RalleZa.Autotask
{
    internal sealed class MonitorCreatorSettingsCache
    {
        public static readonly string[] HttpHeaderKeys = new string[] { "X-AT-MSI-KEY", "X-AT-MSI-USER", "X-AT-MSI-PASS" };
    }
}
