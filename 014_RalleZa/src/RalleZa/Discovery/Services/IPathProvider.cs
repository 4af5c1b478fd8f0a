/*
 * Contract that exposes one read-only string, ProbePath, to its callers.
 */
namespace RalleZa.Discovery.Services
{
    public interface IPathProvider
    {
        string ProbePath { get; }
    }
}
