using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A CloudWatch alarm: its name (Identifier) and state.
    /// </summary>
    [DataContract]
    public class AmazonAlarm
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public AmazonAlarmStatus Status { get; set; }
    }
}
