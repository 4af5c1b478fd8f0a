/// <summary>
/// Formats a string value according to a format string.
/// </summary>
internal interface IStringTransform
{
    string FormatValue(string value, string format);
}
