/// <summary>
/// The values of the Win32 NETRESOURCE fields that the constructor sets (dwType, dwScope, dwUsage,
/// dwDisplayType); the zero value of each is its default.
/// </summary>
public sealed partial class NetworkConnection
{
  private enum ResourceType
  {
    Disk = 1,
  }

  private enum ResourceScope
  {
  }

  private enum ResourceUsage
  {
  }

  private enum ResourceDisplayType
  {
    Share = 3,
  }
}
