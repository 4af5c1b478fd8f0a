/*
 * Maps a command-type string to a handler that turns a packet payload into display text. Each
 * known type creates a FormattedCommand<T> bound to this resolver, where T is the payload shape,
 * and gives it a formatter lambda; an unknown type yields null. When Process runs, the handler
 * deserializes the payload as T through the resolver's IBeyService and passes the result to the
 * formatter. Each formatter starts from an enum description. It either uses the description as a
 * format string with the item identifier at {0}, or appends an identifier, a snapshot id, a
 * snapshot name or an alarm id.
 */
using System;
using RalleZa.Types;
using RalleZa.Types.Extensions;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

internal sealed class CommandResolver : IArcProvider
    {
    /// <summary>
    /// Read by every FormattedCommand at Process time. It is not null-checked, so a null service
    /// fails only when a packet is processed.
    /// </summary>
    private readonly IBeyService myBeyService;

    public CommandResolver ( IBeyService beyService ) {
        myBeyService = beyService;
        }

    /// <summary>
    /// The string switch matches exactly and case-sensitively; a null or unlisted commandType
    /// matches no case and returns null.
    /// </summary>
    public DataPacketHandlerBase2 GetArc ( string commandType ) {
        switch (commandType)
            {
            case "EXECUTE_VMWARE_HOST_COMMAND":
                {
                var command = new FormattedCommand<UniqueData<ItemBasedData<VMwareHostCommand>>>( this );
                // Host commands render only the enum description and include no identifier.
                command.SetFormatter ( data => data.Data.Data.GetEnumDescription () );
                return command;
                }
            case "EXECUTE_VMWARE_MACHINE_COMMAND":
                {
                var command = new FormattedCommand<UniqueData<ItemBasedData<VMwareVirtualMachineCommand>>>( this );
                // The description acts as a composite format string, filled with the identifier
                // read by casting the inner data to ItemBasedData. For example, a description
                // "Start {0}" with identifier "vm1" gives "Start vm1".
                command.SetFormatter ( data => string.Format ( data.Data.Data.GetEnumDescription (), ((ItemBasedData)data.Data).Identifier ) );
                return command;
                }
            case "EXECUTE_HYPERV_MACHINE_COMMAND":
                {
                var command = new FormattedCommand<UniqueData<ItemBasedData<VirtualMachineCommand>>>( this );
                command.SetFormatter ( data => string.Format ( data.Data.Data.GetEnumDescription (), ((ItemBasedData)data.Data).Identifier ) );
                return command;
                }
            case "CREATE_VMWARE_MACHINE_SNAPSHOT":
                {
                var command = new FormattedCommand<CreateSnapshotRequestData>( this );
                // The request object is itself cast to ItemBasedData, and the text is the
                // description, then the identifier, "/", the snapshot name and a closing quote.
                command.SetFormatter ( data => VirtualMachineCommand.CreateSnapshot.GetEnumDescription () + ((ItemBasedData)data).Identifier + "/" + data.Name + "\"" );
                return command;
                }
            case "REVERT_VMWARE_MACHINE_SNAPSHOT":
                {
                var command = new FormattedCommand<UniqueData<SnapshotData>>( this );
                // The snapshot id comes from the inner SnapshotData, and the identifier from the
                // same object cast to ItemBasedData.
                command.SetFormatter ( data => VirtualMachineCommand.RevertSnapshot.GetEnumDescription () + ((ItemBasedData)data.Data).Identifier + "/" + data.Data.SnapshotId + "\"" );
                return command;
                }
            case "DELETE_VMWARE_MACHINE_SNAPSHOT":
                {
                var command = new FormattedCommand<UniqueData<SnapshotData>>( this );
                command.SetFormatter ( data => VirtualMachineCommand.DeleteSnapshot.GetEnumDescription () + ((ItemBasedData)data.Data).Identifier + "/" + data.Data.SnapshotId + "\"" );
                return command;
                }
            case "ACKNOWLEDGE_VMWARE_ALARM":
                {
                var command = new FormattedCommand<AcknowledgeAlarmRequestData>( this );
                // Only the alarm identifier is appended; no item identifier is used.
                command.SetFormatter ( data => VirtualMachineCommand.AcknowledgeAlarm.GetEnumDescription () + data.AlarmIdentifier + "\"" );
                return command;
                }
            case "EXECUTE_HYPERV_VM_REPLICATION_COMMAND":
                {
                var command = new FormattedCommand<UniqueData<ItemBasedData<VirtualMachineReplicationCommand>>>( this );
                command.SetFormatter ( data => string.Format ( data.Data.Data.GetEnumDescription (), ((ItemBasedData)data.Data).Identifier ) );
                return command;
                }
            }

        // Callers must handle null for command types this resolver does not format.
        return null;
        }

    /// <summary>
    /// Keeps its owner only to reach the owner's deserialization service. The formatter is supplied
    /// after construction.
    /// </summary>
    private sealed class FormattedCommand<T> : DataPacketHandlerBase2
        {
        private readonly CommandResolver myOwner;
        /// <summary>
        /// Stays null until SetFormatter is called; GetArc sets it for every handler it returns.
        /// </summary>
        private Func<T, string> myFormatter;

        internal FormattedCommand ( CommandResolver owner ) {
            myOwner = owner;
            }

        private bool HasFormatter () {
            return GetFormatter () != null;
            }

        internal Func<T, string> GetFormatter () {
            return myFormatter;
            }

        internal void SetFormatter ( Func<T, string> formatter ) {
            myFormatter = formatter;
            }

        /// <summary>
        /// The packet's payload read as T and rendered by the formatter; null without a formatter.
        /// </summary>
        public override string Process ( DataPacketDto packet ) {
            if (!HasFormatter ())
                {
                return null;
                }
            // The deserialized value goes straight to the formatter, so any null handling is up to
            // the formatter lambda.
            return GetFormatter () ( myOwner.myBeyService.Deserialize<T> ( packet.Payload ) );
            }
        }
    }
