/*
 * Declares an empty sealed class with no members or behavior.
 */
namespace PCMonitorSrv
{
    public sealed class PlaceholderService
    {
    }
}
