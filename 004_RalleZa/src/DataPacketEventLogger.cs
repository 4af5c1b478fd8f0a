/*
 * Turns a data packet into an event log entry. The handler found for the packet's ActionKey
 * formats the text, and the request's mobile device identifier and the matching device name are
 * appended when present. A packet with no handler produces no entry.
 */
using System.Diagnostics;
using RalleZa.Types;

internal sealed class DataPacketEventLogger : IEventLogWriter2
{
    private readonly IArcProvider _handlerProvider;
    private readonly IEventLogWriter _eventLogWriter;
    private readonly IMobileDeviceLookup _mobileDeviceLookup;

    public DataPacketEventLogger(IEventLogWriter eventLogWriter, IMobileDeviceLookup mobileDeviceLookup, IArcProvider handlerProvider)
    {
        _eventLogWriter = eventLogWriter;
        _mobileDeviceLookup = mobileDeviceLookup;
        _handlerProvider = handlerProvider;
    }

    public void WriteEntry(Request request, DataPacketDto dataPacket, EventLogEntryType entryType)
    {
        // A null handler means no formatter exists for this action key, so the method returns
        // without logging anything.
        DataPacketHandlerBase2 handler = _handlerProvider.GetArc(dataPacket.ActionKey);
        if (handler != null)
        {
            _eventLogWriter.WriteEntry(StringResolver.GetString(-3864995), BuildMessage(request, dataPacket, handler), entryType);
        }
    }

    private string BuildMessage(Request request, DataPacketDto dataPacket, DataPacketHandlerBase2 handler)
    {
        string message = handler.Process(dataPacket);
        // A null or whitespace-only identifier counts as absent and is not appended.
        if (request.MobileDeviceIdentifier != null && request.MobileDeviceIdentifier.Trim().Length > 0)
        {
            message = message + StringResolver.GetString(-3865024) + request.MobileDeviceIdentifier + StringResolver.GetString(-3807248);
        }

        // The lookup runs even when the identifier is null or blank. The name is appended only
        // when a device is returned, and it is HTML-decoded first.
        MobileDevice mobileDevice = _mobileDeviceLookup.FindMobileDevice(request.MobileDeviceIdentifier);
        if (mobileDevice != null)
        {
            message = message + StringResolver.GetString(-3864913) + WebDecoding.DecodeHtml(mobileDevice.Name);
        }

        return message;
    }
}
