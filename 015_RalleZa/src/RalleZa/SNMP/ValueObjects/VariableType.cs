namespace RalleZa.SNMP.ValueObjects
{
    /// <summary>
    /// The SNMP value types, numbered by their BER tags.
    /// </summary>
    public enum VariableType
    {
        Integer = 0x02,
        OctetString = 0x04,
        Null = 0x05,
        ObjectIdentifier = 0x06,
        IpAddress = 0x40,
        Counter32 = 0x41,
        Gauge32 = 0x42,
        TimeTicks = 0x43,
        Opaque = 0x44,
        Counter64 = 0x46
    }
}
