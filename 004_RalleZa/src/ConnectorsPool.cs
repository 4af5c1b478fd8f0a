/*
 * Pushes each connector's stored settings to its device through a client chosen by connector type,
 * either for one connector looked up by id or for the full list from server data. Both entry
 * points pass their connectors to HandleConnectorsAsync, which claims each connector id in a
 * static dictionary shared by every instance, so a second request for an id already being updated
 * is skipped. The claim is released when that update completes, faults or fails to start.
 * Exceptions raised inside either entry point are logged, not rethrown.
 */
using RalleZa.Common.Logging;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal sealed class ConnectorSyncService : IConnectorOperations
{
    private readonly IConnectorProvider apiClientsProvider;
    private readonly IConnectorDetailsSource serverData;
    private readonly ILogger logger;

    public ConnectorSyncService(IConnectorDetailsSource serverData, IConnectorProvider apiClientsProvider, ILogger logger)
    {
        this.serverData = serverData;
        this.apiClientsProvider = apiClientsProvider;
        this.logger = logger;
    }

    /// <summary>
    /// Static, so claims hold across all service instances; a value is null from claiming until the
    /// started task is stored.
    /// </summary>
    private static readonly ConcurrentDictionary<long, object> runningTasks = new ConcurrentDictionary<long, object>();

    public async Task GetConnectorAsync(long connectorId, CancellationToken cancellationToken)
    {
        try
        {
            var connector = await this.serverData.GetConnectorAsync(connectorId, cancellationToken);
            if (connector == null)
            {
                this.logger.LogWarning($"Unable to find connector {connectorId} in server data.");
                return;
            }

            await this.HandleConnectorsAsync(new[] { connector }, cancellationToken);
        }
        catch (Exception ex)
        {
            this.logger.LogError(LoggingConstants.HandleSingleConnectorError, ex);
        }
    }

    public async Task RefreshAllAsync(CancellationToken cancellationToken)
    {
        try
        {
            var connectors = (await this.serverData.GetAllConnectorsAsync(cancellationToken)).ToList();

            // This checks only that at least one connector is active; when one is, the whole list,
            // inactive entries included, goes on to handling.
            if (!connectors.Any(c => c.IsActive))
            {
                this.logger.LogInfo(LoggingConstants.NoOneConnectorShouldBeConnected);
                return;
            }

            await this.HandleConnectorsAsync(connectors, cancellationToken);
        }
        catch (Exception ex)
        {
            this.logger.LogError(LoggingConstants.HandleSingleConnectorError, ex);
        }
    }

    private Task HandleConnectorsAsync(IEnumerable<ConnectorDetails> connectors, CancellationToken cancellationToken)
    {
        List<Task> allTasks = new List<Task>();
        foreach (var connector in connectors)
        {
            // TryAdd fails when the id is already claimed, including a duplicate id later in the
            // same list, so at most one update per id runs.
            if (!runningTasks.TryAdd(connector.ConnectorId, null))
            {
                this.logger.LogInfo($"Connector {connector.ConnectorId} is already handling.");
                continue;
            }

            Task task;
            try
            {
                // The continuation runs on CancellationToken.None so the claim is freed even after
                // cancellation, and Unwrap makes the returned task carry the update's own outcome.
                task = this.apiClientsProvider
                    .GetConnectorSettings(connector.ConnectorType)
                    .UpdateDeviceAsync(connector.ConnectorId, connector.Settings, cancellationToken)
                    .ContinueWith(async completedTask =>
                    {
                        try
                        {
                            await completedTask; // throw exception if any.
                        }
                        finally
                        {
                            // after task completing remove it from running tasks.
                            runningTasks.TryRemove(connector.ConnectorId, out _);
                        }
                    }, CancellationToken.None)
                    .Unwrap();
            }
            catch
            {
                // No task was started, so nothing else would free the claim taken above.
                runningTasks.TryRemove(connector.ConnectorId, out _);
                throw;
            }

            // Stores the task only if the entry still holds null; if the update already finished
            // and removed the entry, TryUpdate fails and the id stays free.
            runningTasks.TryUpdate(connector.ConnectorId, task, null);
            allTasks.Add(task);
        }

        return new AggregatingTask(allTasks);
    }
}

internal static class ConcurrentBagExtensions
{
    /// <summary>
    /// Adds items one at a time, enumerating the sequence once.
    /// </summary>
    public static void AddRange<T>(this ConcurrentBag<T> bag, IEnumerable<T> items)
    {
        foreach (var item in items)
        {
            bag.Add(item);
        }
    }

    public static ConcurrentBag<T> ToConcurrentBag<T>(this IEnumerable<T> items)
    {
        return new ConcurrentBag<T>(items);
    }
}
