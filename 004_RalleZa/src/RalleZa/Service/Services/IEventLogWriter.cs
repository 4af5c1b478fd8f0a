/*
 * Writes an event log entry for a request and data packet at a chosen level.
 */
namespace RalleZa.Service.Services
{
    using RalleZa.Types;

    using System.Diagnostics;

    internal interface IEventLogWriter
    {
        /// <summary>
        /// The level is the framework's EventLogEntryType, such as Information, Warning or Error.
        /// </summary>
        void WriteEntry(
            Request request,
            DataPacketDto dataPacket,
            EventLogEntryType entryType);
    }
}
