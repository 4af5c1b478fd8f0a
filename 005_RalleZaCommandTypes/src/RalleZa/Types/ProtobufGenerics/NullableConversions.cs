namespace RalleZa.Types.ProtobufGenerics
{
    /// <summary>
    /// A set value reads as its plain value; an unset one (null) reads as false.
    /// </summary>
    public sealed partial class NullableBoolean
    {
        public static implicit operator bool(NullableBoolean value)
        {
            return value != null && value.Value;
        }

        public static explicit operator NullableBoolean(bool value)
        {
            return new NullableBoolean { Value = value };
        }
    }

    /// <summary>
    /// A set value reads as its plain value; an unset one (null) reads as 0.
    /// </summary>
    public sealed partial class NullableInt32
    {
        public static implicit operator int(NullableInt32 value)
        {
            return value == null ? 0 : value.Value;
        }

        public static explicit operator NullableInt32(int value)
        {
            return new NullableInt32 { Value = value };
        }
    }
}
