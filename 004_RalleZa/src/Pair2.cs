/*
 * Generic two-value holder with value equality. Equals and GetHashCode compare both members
 * through the default equality comparers, so equal pairs match as dictionary keys or set entries.
 * ToString renders both members through a resolved format string.
 */
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class Pair2<T0, T1>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly T0 first;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly T1 second;

	[DebuggerHidden]
	public Pair2(T0 first, T1 second)
	{
		this.first = first;
		this.second = second;
	}

	public T0 GetFirst()
	{
		return this.first;
	}

	public T1 GetSecond()
	{
		return this.second;
	}

	[DebuggerHidden]
	public override bool Equals(object obj)
	{
		Pair2<T0, T1> other = obj as Pair2<T0, T1>;
		// The same reference short-circuits to true. A null or differently typed argument makes
		// the as-cast null, which gives false.
		return (object)this == (object)other || (other != null && EqualityComparer<T0>.Default.Equals(this.first, other.first) && EqualityComparer<T1>.Default.Equals(this.second, other.second));
	}

	[DebuggerHidden]
	public override int GetHashCode()
	{
		// Adds the first hash to a seed, scales the sum by a multiplier, then adds the second
		// hash, so swapped values usually hash differently. Overflow wraps silently.
		return (-64839654 + EqualityComparer<T0>.Default.GetHashCode(this.first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(this.second);
	}

	[DebuggerHidden]
	public override string ToString()
	{
		string format = StringResolver.GetString(-3807900);
		object[] values = new object[]
		{
			null,
			null
		};
		T0 firstValue = this.first;
		// Null members are passed as null, which string.Format renders as an empty string.
		values[0] = ((firstValue != null) ? firstValue.ToString() : null);
		T1 secondValue = this.second;
		values[1] = ((secondValue != null) ? secondValue.ToString() : null);
		return string.Format(null, format, values);
	}
}
