using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Creates the group policy client handle.
/// </summary>
[ExcludeFromCodeCoverage]
public sealed class ServiceFactory : IHandleProvider
{
    /// <summary>
    /// Creates the handle.
    /// </summary>
    /// <returns>Returns a new group policy client.</returns>
    public IDeviceHandle CreateHandle()
    {
        // Each call returns a new instance, and ownership passes to the caller.
        return new GroupPolicyClient();
    }
}
