/*
 * Synchronous sink for VMware and virtualization data tagged with a source string: generic data
 * packets, alarms, events, snapshots, details at each entity level, virtual servers and
 * replication statuses. It also transforms packets and looks up server module info by module id.
 */
using RalleZa.Types;

internal interface IVMwareDataSink
{
    void SubmitDataPacket(DataPacketDto dataPacket, string source);

    /// <summary>
    /// Unlike the Submit methods, this returns a DataPacketDto for the given packet and source.
    /// </summary>
    DataPacketDto TransformDataPacket(DataPacketDto dataPacket, string source);

    void SubmitAlarms(VMwareAlarms alarms, string source);

    void SubmitEvents(VMwareEvents events, string source);

    void SubmitSnapshots(VMwareVirtualMachineSnapshots snapshots, string source);

    void SubmitVirtualMachineDetailsFromVMware(VMwareVirtualMachineDetails details, string source);

    void SubmitHostDetails(VMwareHostDetails details, string source);

    void SubmitClusterDetails(VMwareClusterDetails details, string source);

    void SubmitDatacenterDetails(VMwareDatacenterDetails details, string source);

    /// <summary>
    /// Takes the generic VirtualMachineDetails type, while the method above takes the
    /// VMware-specific details type.
    /// </summary>
    void SubmitVirtualMachineDetails(VirtualMachineDetails details, string source);

    void SubmitVirtualServer(VirtualServer virtualServer, string source);

    ServerModuleInfo GetServerModuleInfo(int moduleId, string source);

    void SubmitReplicationStatuses(VirtualMachineReplicationStatuses statuses, string source);
}
