/*
 * Returns the ConnectorTypeAttribute instances declared directly on a type, ignoring inherited
 * ones, as a list that is empty when there are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal static class TypeAttributeExtensions
{
    internal static List<ConnectorTypeAttribute> GetAttributes(this Type type)
    {
        return type.GetCustomAttributes(typeof(ConnectorTypeAttribute), false).OfType<ConnectorTypeAttribute>().ToList();
    }
}
