using System.Runtime.Serialization;

namespace RalleZa.Types.SystemFields
{
    [DataContract]
    public enum SystemFieldType
    {
        [EnumMember]
        Manufacturer,
        [EnumMember]
        Model,
        [EnumMember]
        SerialNumber,
        [EnumMember]
        OperatingSystem,
        [EnumMember]
        Processor,
        [EnumMember]
        TotalMemory,
        [EnumMember]
        Domain,
        [EnumMember]
        AgentVersion
    }
}
