/*
 * Builder helpers for attribute-style and command-line-style text. AppendAttribute writes a fixed
 * prefix, the name, a fixed separator, the value and a closing double quote. AppendParameter
 * writes a prefixed name and an optional value, separated by spaces. Both reject a null builder or
 * a blank name with ArgumentNullException and return the builder for chaining.
 */
using System;
using System.Text;

internal static class StringBuilderExtensions
{
    public static StringBuilder AppendAttribute(this StringBuilder builder, string name, string value)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3830064), StringResolver.GetString(-3830067));
        }
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentNullException(StringResolver.GetString(-3831505), StringResolver.GetString(-3831516));
        }
        AppendQuoted(builder, name, value, StringResolver.GetString(-3808816));
        return builder;
    }

    public static StringBuilder AppendParameter(this StringBuilder builder, string name, string value, string prefix)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3831545), StringResolver.GetString(-3830067));
        }
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentNullException(StringResolver.GetString(-3831428), StringResolver.GetString(-3831447));
        }
        // A space goes only between parameters, never at the start: prefix "-", name "x" and value
        // "1" give "-x 1" on an empty builder and "a -x 1" on "a", and a blank value leaves just
        // "-x".
        if (builder.Length > 0)
        {
            builder.Append(' ');
        }
        builder.Append(prefix).Append(name);
        if (!string.IsNullOrWhiteSpace(value))
        {
            builder.Append(' ').Append(value);
        }
        return builder;
    }

    private static void AppendQuoted(StringBuilder builder, string name, string value, string prefix)
    {
        if (builder == null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3831468), StringResolver.GetString(-3830067));
        }
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentNullException(StringResolver.GetString(-3831487), StringResolver.GetString(-3831516));
        }
        // A null prefix or value is written as nothing.
        builder.Append(prefix ?? string.Empty);
        builder.Append(name);
        builder.Append(StringResolver.GetString(-3831362));
        builder.Append(value ?? string.Empty);
        builder.Append('"');
    }
}
