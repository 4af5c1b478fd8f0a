using System;

namespace RalleZa.CloudManagement.Azure.Utils
{
    /// <summary>
    /// This class just removes the ugly Enum.Parse that needs to be casted.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal static class EnumConverter<T>
    {
        /// <summary>
        /// Converts an object that represents an enum to the specified enum type.
        /// </summary>
        /// <param name="value">The value to convert. It must represent a valid enum value.</param>
        /// <returns>The correspondent enum value of type T</returns>
        public static T Convert(object value)
        {
            // Parses the text form of the value, so the names from the service must match the enum
            // member names exactly, including case; anything else makes Enum.Parse throw.
            return (T)Enum.Parse(typeof(T), value.ToString());
        }
    }
}
