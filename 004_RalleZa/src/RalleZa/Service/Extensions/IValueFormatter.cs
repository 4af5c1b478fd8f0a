/*
 * Formats a string value using a format string.
 */
namespace RalleZa.Service.Extensions
{
    internal interface IValueFormatter
    {
        string Format(
            string value,
            string format);
    }
}
