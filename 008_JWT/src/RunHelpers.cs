/*
 * Wraps delegates so their exceptions come back inside an Outcome or Result instead of being
 * thrown, and times an action in milliseconds.
 */
using System;
using System.Diagnostics;

using RalleZa.Globalization;

public static class RunHelpers
{
	public static Outcome TryInvoke(Action action)
	{
		try
		{
			action();
			return new Outcome();
		}
		catch (Exception ex)
		{
			return new Outcome(ex);
		}
	}
	public static Result<T> TryInvokeWithResult<T>(Func<T> action)
	{
		try
		{
			T t = action();
			return new Result<T>(t);
		}
		catch (Exception ex)
		{
			return new Result<T>(ex);
		}
	}

	/// <summary>
	/// Unlike the Try helpers, an exception from action propagates here and no time is returned.
	/// </summary>
	public static long MeasureMilliseconds(Action action)
	{
		if (action == null) { throw new ArgumentNullException(StringsEngine.NullArgumentException); }
		var Stopwatch = new Stopwatch();
		Stopwatch.Start();
		action();
		Stopwatch.Stop();
		return Stopwatch.ElapsedMilliseconds;
	}
}
