using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Four alert levels, as the plug-in API numbers them (LOW 0 .. CRITICAL 3), plus None for
    /// "no alert". The parts of the product spell the levels in their own words; each spelling is
    /// an alias of one level, so a value set under one spelling matches every other spelling of
    /// the same level. Only the upper-case names go on the wire.
    /// </summary>
    [DataContract]
    public enum NotificationPriority
    {
        [EnumMember]
        None = -1,
        Disabled = None,

        [EnumMember]
        LOW = 0,
        Low = LOW,
        Lower = LOW,
        FYI = LOW,

        [EnumMember]
        NORMAL = 1,
        Normal = NORMAL,
        MEDIUM = NORMAL,
        Medium = NORMAL,
        Information = NORMAL,

        [EnumMember]
        ELEVATED = 2,
        HIGH = ELEVATED,
        High = ELEVATED,
        Alert = ELEVATED,
        Warning = ELEVATED,
        Moderate = ELEVATED,

        [EnumMember]
        CRITICAL = 3,
        Critical = CRITICAL,
        IMMEDIATE = CRITICAL,
        Urgent = CRITICAL,
        Emergency = CRITICAL,
        Higher = CRITICAL,
    }
}
