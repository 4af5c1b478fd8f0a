/*
 * Gives a Type's default value: null for reference types, otherwise Activator.CreateInstance's
 * result.
 */
using System;

public static class TypeExtensions
{
    public static object CreateDefaultValue(this Type type)
    {
        if (!type.IsValueType)
        {
            return null;
        }

        return Activator.CreateInstance(type);
    }
}
