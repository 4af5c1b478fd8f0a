using System;

namespace RalleZa.Types.Exceptions
{
    /// <summary>
    /// Thrown when a request names a value that its enumeration does not have.
    /// </summary>
    [Serializable]
    public class UnsupportedEnumValueException : Exception
    {
        public UnsupportedEnumValueException(Type enumType, string value)
            : base($"'{value}' is not a supported value of {enumType?.Name}.")
        {
            EnumType = enumType;
            Value = value;
        }

        public Type EnumType { get; }

        public string Value { get; }
    }
}
