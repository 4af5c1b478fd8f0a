/*
 * Builds a fresh object for each Use call, hands it to the action, and then disposes it if it is
 * disposable, even when the action throws.
 */
using System;

internal abstract class ScopedFactory<T> where T : class
{
	private readonly Func<T> factory;

	protected ScopedFactory(Func<T> create)
	{
		factory = create ?? throw new ArgumentNullException(StringResolver.GetString(-3839198));
	}

	internal void Use(Action<T> action)
	{
		// If the factory throws, the item is still null and nothing is disposed.
		T item = null;
		try
		{
			item = factory();
			action(item);
		}
		finally
		{
			(item as IDisposable)?.Dispose();
		}
	}
}
