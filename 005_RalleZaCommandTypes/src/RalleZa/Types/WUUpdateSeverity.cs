using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Severity of a Windows update, as the update's security bulletin rates it.
    /// </summary>
    [DataContract]
    public enum WUUpdateSeverity
    {
        [EnumMember]
        Unspecified,
        [EnumMember]
        Low,
        [EnumMember]
        Moderate,
        [EnumMember]
        Important,
        [EnumMember]
        Critical
    }
}
