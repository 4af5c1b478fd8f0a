/*
 * Turns audit events reported through native pointers into managed ReportEventRequest objects.
 * ReadEventRequest copies the common event header from one pointer and fills the shared fields. It
 * then uses the header's Type to pick the struct layout for the second pointer. A per-type helper
 * maps that struct into the matching event-data object: it converts epoch timestamps and second
 * counts to DateTime and TimeSpan, and for file transfers it walks a native array of file records.
 */
using RalleZa.Types.Extensions;
using RalleZa.Types.RD.Event;
using System;
using System.Collections.Generic;
using RalleZa.Types.RD.Event.Marshalled;
using Marshalled = RalleZa.Types.RD.Event.Marshalled;
using EndRecording = RalleZa.Types.RD.Event.Data.EndRecording;
using EndSession = RalleZa.Types.RD.Event.Data.EndSession;
using FileInfo = RalleZa.Types.RD.Event.Data.FileInfo;
using FilesTransfer = RalleZa.Types.RD.Event.Data.FilesTransfer;
using StartRecording = RalleZa.Types.RD.Event.Data.StartRecording;
using StartSession = RalleZa.Types.RD.Event.Data.StartSession;

public sealed class ReportEventMarshaller
{
    /// <summary>
    /// Both pointers must reference valid native memory, and pLog must hold the struct that matches
    /// the header's Type. A mismatch would read the wrong layout.
    /// </summary>
    public ReportEventRequest ReadEventRequest(IntPtr pEvent, IntPtr pLog)
    {
        // PtrToStructure copies the native data into a new managed struct, so the result does not
        // depend on pEvent afterwards.
        var runtimeInfo = (Marshalled.Event)System.Runtime.InteropServices.Marshal.PtrToStructure(pEvent, typeof(Marshalled.Event));
        var reportEvent = GetCommonEventData(runtimeInfo);

        switch (runtimeInfo.Type)
        {
            case ReportEventType.StartSessionEvent:
                {
                    // The version-one start layout is read, but LogType is then raised to
                    // StartSessionEvent_V2 so the request is reported as the newer kind. The
                    // version-one end case below keeps its original LogType.
                    var eventData = (StartSession_V1)System.Runtime.InteropServices.Marshal.PtrToStructure(pLog, typeof(StartSession_V1));
                    reportEvent.AuditLog = GetStartSessionEventData_V1(eventData);
                    reportEvent.LogType = ReportEventType.StartSessionEvent_V2;
                    break;
                }
            case ReportEventType.StartSessionEvent_V2:
                {
                    var eventData = (Marshalled.StartSession)System.Runtime.InteropServices.Marshal.PtrToStructure(pLog, typeof(Marshalled.StartSession));
                    reportEvent.AuditLog = GetStartSessionEventData(eventData);
                    break;
                }
            case ReportEventType.EndSessionEvent:
                {
                    var eventData = (EndSession_V1)System.Runtime.InteropServices.Marshal.PtrToStructure(pLog, typeof(EndSession_V1));
                    reportEvent.AuditLog = GetEndSessionEventData_V1(eventData);
                    break;
                }
            case ReportEventType.EndSessionEvent_V2:
                {
                    var eventData = (Marshalled.EndSession)System.Runtime.InteropServices.Marshal.PtrToStructure(pLog, typeof(Marshalled.EndSession));
                    reportEvent.AuditLog = GetEndSessionEventData(eventData);
                    break;
                }
            case ReportEventType.FileTransferEvent:
                {
                    var eventData = (Marshalled.FilesTransfer)System.Runtime.InteropServices.Marshal.PtrToStructure(pLog, typeof(Marshalled.FilesTransfer));
                    reportEvent.AuditLog = GetFileTransferEventData(eventData);
                    break;
                }
            case ReportEventType.StartRecordingEvent:
                {
                    var eventData = (Marshalled.StartRecording)System.Runtime.InteropServices.Marshal.PtrToStructure(pLog, typeof(Marshalled.StartRecording));
                    reportEvent.AuditLog = GetRecordingSessionEventData(eventData);
                    break;
                }
            case ReportEventType.EndRecordingEvent:
                {
                    var eventData = (Marshalled.EndRecording)System.Runtime.InteropServices.Marshal.PtrToStructure(pLog, typeof(Marshalled.EndRecording));
                    reportEvent.AuditLog = GetEndRecordingSessionEventData(eventData);
                    break;
                }
            // Any Type without a case here throws MonitorException, so no request is returned for
            // unrecognised events.
            default:
                {
                    throw new MonitorException(string.Format("Couldn't find 'ReportEventType' value for '{0}'", runtimeInfo.Type));
                }
        }

        return reportEvent;
    }

    private ReportEventRequest GetCommonEventData(Marshalled.Event runtimeInfo)
    {
        var eventData = new ReportEventRequest();

        eventData.SessionIdentifier = runtimeInfo.Identifier;
        // Stamped with the current UTC time at marshalling, not with a time taken from the native
        // event.
        eventData.EventOccured = DateTime.UtcNow;
        eventData.ClientInformation = runtimeInfo.ClientInformation;
        eventData.LogType = runtimeInfo.Type;
        eventData.EventTypeId = runtimeInfo.EventType;
        eventData.ErrorMessage = runtimeInfo.ErrMsg;
        // A number with no declared ConnectionType member becomes ConnectionType.None instead of
        // an undefined enum value.
        eventData.ConnectionType = Enum.IsDefined(typeof(ConnectionType), runtimeInfo.ConnectionType) ? (ConnectionType)runtimeInfo.ConnectionType : ConnectionType.None;
        return eventData;
    }

    private StartSession GetStartSessionEventData(Marshalled.StartSession eventData)
    {
        var result = new StartSession
        {
            RequestTime = eventData.RequestTime.ToDateTimeFromUnixEpoch(),
            EstablishedTime = eventData.EstablishedTime.ToDateTimeFromUnixEpoch(),
            AuthInfo = new RalleZa.Types.RD.AuthenticationInfo
            {
                AuthMethod = eventData.AuthenticationInformation.AuthMethod,
            }
        };

        // Password title and user name are copied only when non-empty; otherwise they keep
        // whatever default AuthenticationInformation gives them.
        if (!string.IsNullOrEmpty(eventData.AuthenticationInformation.PasswordTitle))
        {
            result.AuthInfo.PasswordTitle = eventData.AuthenticationInformation.PasswordTitle;
        }

        if (!string.IsNullOrEmpty(eventData.AuthenticationInformation.UserName))
        {
            result.AuthInfo.UserName = eventData.AuthenticationInformation.UserName;
        }

        return result;
    }

    /// <summary>
    /// The version-one layout carries only the two timestamps, so AuthInfo is left unset on the
    /// result.
    /// </summary>
    private StartSession GetStartSessionEventData_V1(StartSession_V1 eventData)
    {
        return new StartSession
        {
            RequestTime = eventData.RequestTime.ToDateTimeFromUnixEpoch(),
            EstablishedTime = eventData.EstablishedTime.ToDateTimeFromUnixEpoch(),
        };
    }

    private EndSession GetEndSessionEventData(Marshalled.EndSession eventData)
    {
        return new EndSession
        {
            Duration = TimeSpan.FromSeconds(eventData.Duration),
            TerminatedByDisconnectClick = eventData.TerminatedByDisconnectClick,
            NoActiveRcConnections = eventData.NoActiveRcConnections
        };
    }

    /// <summary>
    /// The version-one end layout has only a duration, so the termination flags keep their
    /// defaults.
    /// </summary>
    private EndSession GetEndSessionEventData_V1(EndSession_V1 eventData)
    {
        return new EndSession
        {
            Duration = TimeSpan.FromSeconds(eventData.Duration),
        };
    }

    private StartRecording GetRecordingSessionEventData(Marshalled.StartRecording eventData)
    {
        return new StartRecording
        {
            FileName = eventData.FileName,
            AllUsers = eventData.AllUsers,
            RecordStartedByUser = eventData.RecordStartedByUser,
            StartTime = eventData.StartTime.ToDateTimeFromUnixEpoch()
        };
    }

    /// <summary>
    /// The hash fields are copied as they are, with no check of length or offset.
    /// </summary>
    private EndRecording GetEndRecordingSessionEventData(Marshalled.EndRecording eventData)
    {
        return new EndRecording
        {
            FileName = eventData.FileName,
            AllUsers = eventData.AllUsers,
            Hash = eventData.Hash,
            HashLength = eventData.HashLength,
            HashOffset = eventData.HashOffset,
            RecordDuration = TimeSpan.FromSeconds(eventData.RecordDuration),
            StartTime = eventData.StartTime.ToDateTimeFromUnixEpoch(),
            EndTime = eventData.EndTime.ToDateTimeFromUnixEpoch(),
            EndReason = eventData.EndReason
        };
    }

    private FilesTransfer GetFileTransferEventData(Marshalled.FilesTransfer eventData)
    {
        // The native file records sit back to back, so the marshalled size of one record is the
        // step between entries.
        int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Marshalled.FileInfo));
        List<FileInfo> files = new List<FileInfo>();

        // When FileCount is zero the loop does not run and an empty file list is returned.
        for (ulong i = 0; i < eventData.FileCount; ++i)
        {
            // Entry i is at Files plus size times i; for example, with 40-byte records, entry 2
            // starts 80 bytes past Files.
            IntPtr ps = new IntPtr(eventData.Files.ToInt64() + size * (int)i);
            var eventFileData = (Marshalled.FileInfo)System.Runtime.InteropServices.Marshal.PtrToStructure(ps, typeof(Marshalled.FileInfo));

            files.Add(new FileInfo
            {
                Direction = (FileInfo.TransferDirection)eventData.Direction,
                Start = eventFileData.Start.ToDateTimeFromUnixEpoch(),
                End = eventFileData.End.ToDateTimeFromUnixEpoch(),
                Done = eventFileData.Done,
                ErrorMessage = eventFileData.ErrMsg,
                Name = eventFileData.Name,
                Size = eventFileData.Size
            });
        }

        return new FilesTransfer
        {
            Duration = TimeSpan.FromSeconds(eventData.Duration),
            Files = files,
        };
    }
}
