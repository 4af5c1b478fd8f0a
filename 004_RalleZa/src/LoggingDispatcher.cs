/*
 * Wraps another virtualization data sink with logging. Every method writes an info line naming the
 * item and key, then passes the same arguments to the wrapped sink. On any exception it writes an
 * error line with the key and rethrows. Results and exceptions are exactly those of the wrapped
 * sink, and no data is changed here. Neither dependency is null-checked, so a null sink or logger
 * fails on the first call.
 */
using System;
using RalleZa.Common.Logging;
using RalleZa.Types;

/// <summary>This LoggingDispatcher</summary>
internal sealed class LoggingDispatcher : IVMwareDataSink
{
    /// <summary>This dataCompleteProcessor</summary>
    private readonly IVMwareDataSink dataCompleteProcessor;

    /// <summary>This logger</summary>
    private readonly ILogger logger;

    /// <summary>
    /// Initializes a new instance of the LoggingDispatcher class.
    /// </summary>
    /// <param name="dataCompleteProcessor">This dataCompleteProcessor</param>
    /// <param name="logger">This logger</param>
    public LoggingDispatcher(IVMwareDataSink dataCompleteProcessor, ILogger logger)
    {
        this.dataCompleteProcessor = dataCompleteProcessor;
        this.logger = logger;
    }

    /// <summary>This submitDataPacket</summary>
    /// <param name="packetDto">This packetDto</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitDataPacket(DataPacketDto packetDto, string agentKey)
    {
        // The info line is written before the call, so it appears even when sending then fails. It
        // reads packetDto.ActionKey outside the try, so a null packet throws here, before
        // delegating and without the error log.
        this.logger.LogInfo($"Sent action: {packetDto.ActionKey} to Server with key: {agentKey}.");
        try
        {
            this.dataCompleteProcessor.SubmitDataPacket(packetDto, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            // The bare throw rethrows the original exception with its stack trace after it has
            // been logged, so callers see exactly what the wrapped sink threw.
            throw;
        }
    }

    /// <summary>This transformDataPacket</summary>
    /// <param name="request">This request</param>
    /// <param name="agentKey">This agentKey</param>
    /// <returns>This dataPacket</returns>
    public DataPacketDto TransformDataPacket(DataPacketDto request, string agentKey)
    {
        this.logger.LogInfo($"Sent action: {request.ActionKey} to Server with key: {agentKey}.");

        try
        {
            // The packet returned by the wrapped sink is handed back unchanged. Only the request's
            // action key is logged, never the response.
            return this.dataCompleteProcessor.TransformDataPacket(request, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitAlarms</summary>
    /// <param name="alarm">This VMwareAlarms</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitAlarms(VMwareAlarms alarm, string agentKey)
    {
        // The alarm's Source labels the line. As with every method here, a null argument fails
        // while this message is built, outside the try.
        this.logger.LogInfo($"Sent VMware alarm: {alarm.Source} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitAlarms(alarm, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitEvents</summary>
    /// <param name="alarmEvent">This VMwareEvents</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitEvents(VMwareEvents alarmEvent, string agentKey)
    {
        // Events follow the same sequence: log the Source, delegate, and on failure log the agent
        // key and rethrow.
        this.logger.LogInfo($"Sent VMware alarm event {alarmEvent.Source} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitEvents(alarmEvent, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitSnapshots</summary>
    /// <param name="virtualMachineSnapshots">This VMwareVirtualMachineSnapshots</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitSnapshots(VMwareVirtualMachineSnapshots virtualMachineSnapshots, string agentKey)
    {
        // Snapshots are identified in the log by their virtual machine identifier, not by any
        // snapshot value.
        this.logger.LogInfo($"Sent VM snapshots {virtualMachineSnapshots.VirtualMachineIdentifier} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitSnapshots(virtualMachineSnapshots, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitVirtualMachineDetailsFromVMware</summary>
    /// <param name="virtualMachineDetails">This VMwareVirtualMachineDetails</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitVirtualMachineDetailsFromVMware(VMwareVirtualMachineDetails virtualMachineDetails, string agentKey)
    {
        // The details' Identifier labels the log line; the arguments reach the sink untouched.
        this.logger.LogInfo($"Sent VM details {virtualMachineDetails.Identifier} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitVirtualMachineDetailsFromVMware(virtualMachineDetails, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitHostDetails</summary>
    /// <param name="hostDetails">This VMwareHostDetails</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitHostDetails(VMwareHostDetails hostDetails, string agentKey)
    {
        // Host details follow the same log, delegate, log-and-rethrow sequence.
        this.logger.LogInfo($"Sent Host details {hostDetails.Identifier} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitHostDetails(hostDetails, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitClusterDetails</summary>
    /// <param name="clusterDetails">This VMwareClusterDetails</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitClusterDetails(VMwareClusterDetails clusterDetails, string agentKey)
    {
        // The error line carries only the agent key, so the failing cluster is known only from the
        // preceding info line.
        this.logger.LogInfo($"Sent Cluster details {clusterDetails.Identifier} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitClusterDetails(clusterDetails, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitDatacenterDetails</summary>
    /// <param name="datacenterDetails">This VMwareDatacenterDetails</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitDatacenterDetails(VMwareDatacenterDetails datacenterDetails, string agentKey)
    {
        // The datacenter's Identifier is logged before the details are passed on unchanged.
        this.logger.LogInfo($"Sent Cluster details {datacenterDetails.Identifier} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitDatacenterDetails(datacenterDetails, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitVirtualMachineDetails</summary>
    /// <param name="vmDetails">This vmDetails</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitVirtualMachineDetails(VirtualMachineDetails vmDetails, string agentKey)
    {
        // Handles the general VirtualMachineDetails type; the other VM-details method above takes
        // the vendor-specific type.
        this.logger.LogInfo($"Sent VM details {vmDetails.Identifier} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitVirtualMachineDetails(vmDetails, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>This submitServerDetails</summary>
    /// <param name="server">This server</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitVirtualServer(VirtualServer server, string agentKey)
    {
        // Only the key is logged here, not the server. A failure cannot be tied to a particular
        // server from the log alone.
        this.logger.LogInfo($"Sent server details to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitVirtualServer(server, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }

    /// <summary>
    /// This member is a query, not a submission. It logs the module id and server key, returns the
    /// wrapped sink's module info unchanged, and uses serverKey in its error line.
    /// </summary>
    public ServerModuleInfo GetServerModuleInfo(int moduleId, string serverKey)
    {
        this.logger.LogInfo($"Sent get module installation info request for module {moduleId} with key: {serverKey}.");

        try
        {
            return this.dataCompleteProcessor.GetServerModuleInfo(moduleId, serverKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + serverKey, e);
            throw;
        }
    }

    /// <summary>This submitReplicationStatuses</summary>
    /// <param name="virtualMachineReplicationStatuses">This virtualMachineReplicationStatuses</param>
    /// <param name="agentKey">This agentKey</param>
    public void SubmitReplicationStatuses(VirtualMachineReplicationStatuses virtualMachineReplicationStatuses, string agentKey)
    {
        // Replication statuses are logged by their Id. The error path logs the key and rethrows
        // like the other methods.
        this.logger.LogInfo($"Sent VM replication status {virtualMachineReplicationStatuses.Id} to Server with key: {agentKey}.");

        try
        {
            this.dataCompleteProcessor.SubmitReplicationStatuses(virtualMachineReplicationStatuses, agentKey);
        }
        catch (Exception e)
        {
            this.logger.LogError("Error occurred while sending to Server with key: " + agentKey, e);
            throw;
        }
    }
}
