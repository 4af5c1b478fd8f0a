using System.Diagnostics;
using RalleZa.Types;

internal interface IEventLogWriter2
{
    void WriteEntry(Request request, DataPacketDto packet, EventLogEntryType entryType);
}
