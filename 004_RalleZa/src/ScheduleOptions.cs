/*
 * Holds a time span, a retry count and an enabled flag behind get and set methods, and gives them
 * value semantics: equality, hashing and the string form all cover exactly these three fields.
 * Clone copies the fields into a new instance through the private copy constructor, so a caller
 * can change the copy without touching the original. ShouldRetry returns the flag stored by
 * SetEnabled.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed class ScheduleOptions : IRetryPolicy, IEquatable<ScheduleOptions>
{
    private TimeSpan _timeout;
    private int _retryCount;
    private bool _shouldRetry;

    /// <summary>
    /// Used only by Clone. It copies all three fields, so a new field must be added here as well as
    /// in Equals, GetHashCode and PrintMembers.
    /// </summary>
    private ScheduleOptions(ScheduleOptions original)
    {
        _timeout = original._timeout;
        _retryCount = original._retryCount;
        _shouldRetry = original._shouldRetry;
    }

    public ScheduleOptions()
    {
    }

    public TimeSpan GetTimeout()
    {
        return _timeout;
    }

    /// <summary>
    /// Writes the same field that GetTimeout returns.
    /// </summary>
    public void SetInterval(TimeSpan value)
    {
        _timeout = value;
    }

    public int GetRetryCount()
    {
        return _retryCount;
    }

    public void SetRetryCount(int value)
    {
        _retryCount = value;
    }

    public bool ShouldRetry()
    {
        return _shouldRetry;
    }

    public void SetEnabled(bool value)
    {
        _shouldRetry = value;
    }

    /// <summary>
    /// Appends a prefix, then the member text from PrintMembers, then a space (PrintMembers always
    /// returns true), then a closing brace.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder(StringResolver.GetString(-3910561));
        builder.Append(StringResolver.GetString(-3809157));
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        builder.Append(StringResolver.GetString(-3910579));
        builder.Append(GetTimeout().ToString());
        builder.Append(StringResolver.GetString(-3910477));
        builder.Append(GetRetryCount().ToString());
        builder.Append(StringResolver.GetString(-3910504));
        builder.Append(ShouldRetry().ToString());
        return true;
    }

    public static bool operator !=(ScheduleOptions left, ScheduleOptions right)
    {
        return !(left == right);
    }

    public static bool operator ==(ScheduleOptions left, ScheduleOptions right)
    {
        // Two nulls are equal through ReferenceEquals; a null left side with a non-null right side
        // gives false without calling Equals.
        return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
    }

    public override int GetHashCode()
    {
        // Unchecked lets the multiply-and-add wrap on overflow instead of throwing, and seeding
        // with the type's hash makes the result depend on the type as well as the fields.
        unchecked
        {
            var hash = EqualityComparer<Type>.Default.GetHashCode(typeof(ScheduleOptions));
            hash = hash * -1521134295 + EqualityComparer<TimeSpan>.Default.GetHashCode(_timeout);
            hash = hash * -1521134295 + EqualityComparer<int>.Default.GetHashCode(_retryCount);
            hash = hash * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(_shouldRetry);
            return hash;
        }
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as ScheduleOptions);
    }

    public bool Equals(ScheduleOptions other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Equal only when all three fields match; a null other gives false.
        return !ReferenceEquals(other, null)
               && _timeout == other._timeout
               && _retryCount == other._retryCount
               && _shouldRetry == other._shouldRetry;
    }

    public ScheduleOptions Clone()
    {
        return new ScheduleOptions(this);
    }
}
