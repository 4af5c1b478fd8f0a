using System.Collections.Generic;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Networking
{
    /// <summary>A monitored device that answers SNMP.</summary>
    public interface INetworkDevice
    {
        List<SNMPAgentVariable> GetSMNPVariablesValues(List<string> variableIdentifiers);
    }
}
