/*
 * Ordered logging severities, numbered from Trace at 1 up to Error at 4.
 */
namespace RalleZa.Common.Logging
{
    public enum LogLevels
    {
        Trace = 1,
        Info,
        Warning,
        Error
    }
}
