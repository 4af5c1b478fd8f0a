using System;
using System.Text;

/// <summary>
/// Defines an object that encapsulates a string.
/// </summary>
internal sealed class TextValue : IEquatable<TextValue>
{
    #region Data

    private string _value;

    #endregion

    #region Public members

    /// <summary>
    /// Initializes a new instance of the TextValue class.
    /// </summary>
    /// <param name="value">String value.</param>
    public TextValue(string value)
    {
        // Null is allowed; equality and hashing treat null values as equal to each other.
        _value = value;
    }

    /// <summary>
    /// Initializes a copy of the given TextValue instance.
    /// </summary>
    private TextValue(TextValue other)
    {
        _value = other._value;
    }

    /// <summary>
    /// Returns the value.
    /// </summary>
    public string GetValue()
    {
        return _value;
    }

    /// <summary>
    /// Sets the value.
    /// </summary>
    public void SetValue(string value)
    {
        _value = value;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder(StringResolver.GetString(-3809257));
        sb.Append(StringResolver.GetString(-3809157));
        // AppendContents always returns true, so a space is always placed before the closing
        // brace.
        if (AppendContents(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Serializes the contents of this object to the given string builder.
    /// </summary>
    /// <param name="sb">StringBuilder containing internal contents of the string being built.</param>
    /// <returns>True if data was appended to the string builder.</returns>
    private bool AppendContents(StringBuilder sb)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        sb.Append(StringResolver.GetString(-3809167));
        sb.Append(GetValue());
        return true;
    }

    /// <summary>
    /// Overrides for equality.
    /// </summary>
    public static bool operator ==(TextValue lhs, TextValue rhs)
    {
        // Two null references compare equal; a null on one side only is unequal.
        return ReferenceEquals(lhs, rhs) || !ReferenceEquals(lhs, null) && lhs.Equals(rhs);
    }

    /// <summary>
    /// Overrides for equality.
    /// </summary>
    /// <returns>True if the values are not equal</returns>
    public static bool operator !=(TextValue lhs, TextValue rhs)
    {
        return !(lhs == rhs);
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        return Equals(obj as TextValue);
    }

    /// <inheritdoc />
    public bool Equals(TextValue other)
    {
        // Requires the exact same runtime type, so equality stays symmetric.
        return ReferenceEquals(this, other) || !ReferenceEquals(other, null) &&
               GetType() == other.GetType() &&
               String.Equals(_value, other._value);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        unchecked
        {
            var hashCode = GetType().GetHashCode();
            // Example: with type hash h and null value, the result is h * -1521134295 + 0,
            // wrapping on overflow because of unchecked.
            hashCode = hashCode * -1521134295 + (_value?.GetHashCode() ?? 0);
            return hashCode;
        }
    }

    /// <summary>
    /// Creates a copy of this instance.
    /// </summary>
    public TextValue Clone()
    {
        return new TextValue(this);
    }

    /// <summary>
    /// Copies the value to the given output parameter.
    /// </summary>
    public void GetValueOut(out string value)
    {
        value = GetValue();
    }
    #endregion
}
