using System.Runtime.Serialization;

namespace RalleZa.Types.SystemFields
{
    /// <summary>One fact about the computer that the server keeps as a field of the computer.</summary>
    [DataContract]
    public class SystemField
    {
        [DataMember]
        public SystemFieldType Type { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
