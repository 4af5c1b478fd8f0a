/*
 * Adapts the VMware data sink interface to an IRequestManager. Each method passes its payload to
 * one matching request manager call and returns that call's result where it has one. No method
 * uses the sourceId argument, so data from every source is forwarded the same way.
 */
using global::System;
using global::RalleZa.Types;

internal sealed class RequestManagerForwarder : global::IVMwareDataSink
{
    private readonly global::RalleZa.Service.Configuration.Communication.IRequestManager requestManager;

    public RequestManagerForwarder(global::RalleZa.Service.Configuration.Communication.IRequestManager requestManager)
    {
        this.requestManager = requestManager;
    }

    /// <summary>
    /// Sends the packet through the general agent data call rather than a virtualization-specific
    /// one.
    /// </summary>
    public void SubmitDataPacket(global::RalleZa.Types.DataPacketDto packet, string sourceId)
    {
        this.requestManager.SendAgentData(packet);
    }

    /// <summary>
    /// The result is whatever the request manager returns for this packet; nothing is changed
    /// locally.
    /// </summary>
    public global::RalleZa.Types.DataPacketDto TransformDataPacket(global::RalleZa.Types.DataPacketDto packet, string sourceId)
    {
        return this.requestManager.GetVirtualizationData(packet);
    }

    public void SubmitAlarms(global::RalleZa.Types.VMwareAlarms alarms, string sourceId)
    {
        this.requestManager.SetVMwareAlarms(alarms);
    }

    public void SubmitEvents(global::RalleZa.Types.VMwareEvents events, string sourceId)
    {
        this.requestManager.SetVMwareEvents(events);
    }

    public void SubmitSnapshots(global::RalleZa.Types.VMwareVirtualMachineSnapshots snapshots, string sourceId)
    {
        this.requestManager.SetVMwareVirtualMachineSnapshots(snapshots);
    }

    /// <summary>
    /// Forwards the VMware-specific virtual machine details. SubmitVirtualMachineDetails forwards
    /// the generic VirtualMachineDetails type to a different call.
    /// </summary>
    public void SubmitVirtualMachineDetailsFromVMware(global::RalleZa.Types.VMwareVirtualMachineDetails details, string sourceId)
    {
        this.requestManager.SetVMwareVirtualMachineDetails(details);
    }

    public void SubmitHostDetails(global::RalleZa.Types.VMwareHostDetails details, string sourceId)
    {
        this.requestManager.SetVMwareHostDetails(details);
    }

    public void SubmitClusterDetails(global::RalleZa.Types.VMwareClusterDetails details, string sourceId)
    {
        this.requestManager.SetVMwareClusterDetails(details);
    }

    public void SubmitDatacenterDetails(global::RalleZa.Types.VMwareDatacenterDetails details, string sourceId)
    {
        this.requestManager.SetVMwareDatacenterDetails(details);
    }

    public void SubmitVirtualMachineDetails(global::RalleZa.Types.VirtualMachineDetails details, string sourceId)
    {
        this.requestManager.SetVirtualMachineDetails(details);
    }

    public void SubmitVirtualServer(global::RalleZa.Types.VirtualServer server, string sourceId)
    {
        this.requestManager.SetVirtualServer(server);
    }

    /// <summary>
    /// moduleId is passed through unchanged, and the server's answer is returned as is.
    /// </summary>
    public global::RalleZa.Types.ServerModuleInfo GetServerModuleInfo(int moduleId, string sourceId)
    {
        return this.requestManager.GetServerModuleInfo(moduleId);
    }

    public void SubmitReplicationStatuses(global::RalleZa.Types.VirtualMachineReplicationStatuses statuses, string sourceId)
    {
        this.requestManager.SetVirtualMachineReplicationStatuses(statuses);
    }
}
