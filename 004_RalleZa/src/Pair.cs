using System.Collections.Generic;

/// <summary>
/// Two values compared together: pairs are equal when both values are.
/// </summary>
internal sealed class Pair<TFirst, TSecond>
{
    public Pair(TFirst first, TSecond second)
    {
        First = first;
        Second = second;
    }

    public TFirst First { get; }

    public TSecond Second { get; }

    public override bool Equals(object obj)
    {
        return obj is Pair<TFirst, TSecond> other
            && EqualityComparer<TFirst>.Default.Equals(First, other.First)
            && EqualityComparer<TSecond>.Default.Equals(Second, other.Second);
    }

    public override int GetHashCode()
    {
        return unchecked((EqualityComparer<TFirst>.Default.GetHashCode(First) * 397) ^ EqualityComparer<TSecond>.Default.GetHashCode(Second));
    }
}
