using RalleZa.SNMP.ValueObjects;
using RalleZa.Types;

namespace RalleZa.SNMP
{
    /// <summary>
    /// Conversions between the configured agents and variable types and the client's own.
    /// </summary>
    public static class Helper
    {
        public static Agent ConvertFromInternalType(SNMPConfigAgent agent)
        {
            return new Agent
            {
                Identifier = agent.Identifier,
                Name = agent.Name,
                Host = agent.Endpoint.Host,
                Port = agent.Endpoint.Port,
                Version = agent.Version,
                Community = agent.Comunity
            };
        }

        /// <summary>
        /// The numeric types (integers, counters, gauges and time ticks) are INTEGER, which the
        /// greater-than and less-than notifications compare; every other type is UNKNOWN.
        /// </summary>
        public static SNMPConfigVariableType ConvertVariableType(VariableType type)
        {
            switch (type)
            {
                case VariableType.Integer:
                case VariableType.Counter32:
                case VariableType.Gauge32:
                case VariableType.TimeTicks:
                case VariableType.Counter64:
                    return SNMPConfigVariableType.INTEGER;
                default:
                    return SNMPConfigVariableType.UNKNOWN;
            }
        }
    }
}
