/*
 * Contract for writing a log message, with a flag marking debug-only output.
 */
namespace RalleZa.Discovery.Services
{
    public interface ILogger
    {
        void Log(string message, bool debugOnly = false);
    }
}
