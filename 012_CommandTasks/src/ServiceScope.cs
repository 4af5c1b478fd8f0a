using Autofac;

/// <summary>
/// Holds the helper's container for code that has no scope handed to it (Program resolves its
/// agent callback through it). Static, so one scope is shared by the whole process.
/// </summary>
public static class ServiceScope
{
    private static ILifetimeScope scope;

    /// <summary>
    /// A later call replaces the stored scope for every caller.
    /// </summary>
    public static void Initialize(ILifetimeScope lifetimeScope)
    {
        scope = lifetimeScope;
    }

    /// <summary>
    /// Returns null until Initialize has been called.
    /// </summary>
    public static ILifetimeScope GetScope()
    {
        return scope;
    }
}
