using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Kind of a hardware sensor value; the upper-case spellings and Load are aliases.
    /// </summary>
    [DataContract]
    public enum HardwareValueType
    {
        [EnumMember]
        Temperature,
        [EnumMember]
        Percentage,
        TEMPERATURE = Temperature,
        PERCENTAGE = Percentage,
        Load = Percentage
    }
}
