/*
 * Synchronous client that sends virtualization data to a connector. Each call takes the
 * connectorId the data belongs to, so one client can serve several connectors. Most methods push
 * one payload and return nothing.
 */
namespace RalleZa.Service.Communication
{
    using RalleZa.Types;

    internal interface ConnectorClient
    {
        void SendDataPacket(
            DataPacketDto dataPacket,
            string connectorId);

        /// <summary>
        /// Unlike SendDataPacket, this returns a packet, so it is a request and reply.
        /// </summary>
        DataPacketDto ExchangeDataPacket(
            DataPacketDto dataPacket,
            string connectorId);

        /// <summary>
        /// The VMware send methods each carry one kind of inventory or monitoring payload, matching
        /// the IVMwareClient results.
        /// </summary>
        void SendVMwareAlarms(
            VMwareAlarms alarms,
            string connectorId);

        void SendVMwareEvents(
            VMwareEvents events,
            string connectorId);

        void SendVMwareSnapshots(
            VMwareVirtualMachineSnapshots snapshots,
            string connectorId);

        void SendVMwareVirtualMachineDetails(
            VMwareVirtualMachineDetails details,
            string connectorId);

        void SendVMwareHostDetails(
            VMwareHostDetails details,
            string connectorId);

        void SendVMwareClusterDetails(
            VMwareClusterDetails details,
            string connectorId);

        void SendVMwareDatacenterDetails(
            VMwareDatacenterDetails details,
            string connectorId);

        /// <summary>
        /// Non-VMware virtual machine details and servers go through these generic methods.
        /// </summary>
        void SendVirtualMachineDetails(
            VirtualMachineDetails details,
            string connectorId);

        void SendVirtualServer(
            VirtualServer server,
            string connectorId);

        /// <summary>
        /// Reads information for a numeric module id from the connector.
        /// </summary>
        ServerModuleInfo GetServerModuleInfo(
            int moduleId,
            string connectorId);

        void SendReplicationStatuses(
            VirtualMachineReplicationStatuses statuses,
            string connectorId);
    }
}
