using System.Runtime.Serialization.Json;
using Autofac;

/// <summary>
/// Allows for code to use lifetime scopes without specifically importing one
/// (to be used as last chance thing when no possibility to inject scope into code)
/// </summary>
public static class LifetimeScopeHolder
{
	/// <summary>
	/// Static, so one scope is shared by the whole process.
	/// </summary>
	private static ILifetimeScope lifetimeScope;

	/// <summary>
	/// Returns null until SetLifetimeScope has been called.
	/// </summary>
	public static ILifetimeScope GetLifetimeScope() => lifetimeScope;

	/// <summary>
	/// A later call replaces the stored scope for every caller.
	/// </summary>
	public static void SetLifetimeScope(ILifetimeScope scope) =>
		lifetimeScope = scope;
}
