/*
 * Processes one agent task asynchronously; the caller can cancel it with a token.
 */
using System.Threading;
using System.Threading.Tasks;

internal interface IAgentTaskRunner
{
    Task ProcessAsync(AgentTask task, CancellationToken cancellationToken);
}
