using System;
using System.Reflection;

/// <summary>
/// Extensions for comparing property values of classes and structs.
/// </summary>
public static class PropertyValueExtensions
{
    /// <summary>
    /// Compares the value of a property in a particular instance
    /// to its default value
    /// </summary>
    /// <typeparam name="T">The item that is passed into the PropertyInfo</typeparam>
    /// <param name="property">The property reference passed in</param>
    /// <param name="tObj">The item that is passed into the PropertyInfo</param>
    /// <returns><b>True</b> if the value is the same as the default, otherwise <b>False</b>.</returns>
    public static bool HasDefaultValue<T>(this PropertyInfo property, T tObj)
    {
        // object.Equals compares boxed value types by value, and a null reference property matches
        // the null default. Only non-indexed properties work, because GetValue is given no index
        // arguments.
        object defaultValue = TypeExtensions.CreateDefaultValue(property.PropertyType);
        object value = property.GetValue(tObj, null);
        return object.Equals(defaultValue, value);
    }
}
