using System;
using System.Runtime.Serialization;
using RalleZa.Types.RD.Event.Data;

namespace RalleZa.Types.RD.Event
{
    /// <summary>
    /// One remote-control audit event, as the tray helper reads it from the native library or the
    /// agent raises it, on its way to the server.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(StartSession))]
    [KnownType(typeof(EndSession))]
    [KnownType(typeof(FilesTransfer))]
    [KnownType(typeof(StartRecording))]
    [KnownType(typeof(EndRecording))]
    public class ReportEventRequest
    {
        [DataMember]
        public string SessionIdentifier { get; set; }

        [DataMember]
        public DateTime EventOccured { get; set; }

        [DataMember]
        public string ClientInformation { get; set; }

        [DataMember]
        public ReportEventType LogType { get; set; }

        [DataMember]
        public int EventTypeId { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public ConnectionType ConnectionType { get; set; }

        /// <summary>
        /// The event's own data; its class follows LogType.
        /// </summary>
        [DataMember]
        public IReportEventData AuditLog { get; set; }
    }
}
