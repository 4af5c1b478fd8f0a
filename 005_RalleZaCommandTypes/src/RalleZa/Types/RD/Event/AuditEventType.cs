namespace RalleZa.Types.RD.Event
{
    /// <summary>
    /// The severity of an audit event; its Id is the event's EventTypeId.
    /// </summary>
    public sealed class AuditEventType
    {
        public static readonly AuditEventType INFORMATION = new AuditEventType(0);
        public static readonly AuditEventType ERROR = new AuditEventType(1);

        private AuditEventType(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }
}
