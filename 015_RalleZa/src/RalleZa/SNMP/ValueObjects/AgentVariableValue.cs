namespace RalleZa.SNMP.ValueObjects
{
    /// <summary>
    /// One variable read from an agent: its object identifier in dotted form (Name carries the
    /// same text, as no MIB names are loaded), the type the agent gave and the value as text.
    /// </summary>
    public class AgentVariableValue
    {
        public string Oid { get; set; }

        public string Name { get; set; }

        public VariableType Type { get; set; }

        public string Value { get; set; }
    }
}
