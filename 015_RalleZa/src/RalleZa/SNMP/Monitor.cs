using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Service.Configuration;
using RalleZa.Types;

namespace RalleZa.SNMP
{
    /// <summary>
    /// The agent's SNMP monitor. While SNMP monitoring is on, each UpdateState polls the variables
    /// of every configured agent (RuntimeSettings.SNMPAgents) and raises OnAgentVariableUpdated
    /// for each, with a null value where the agent did not answer or has no such object; the
    /// results of the last poll are what GetDisplayAgents and GetDisplayAgentVariables report.
    /// </summary>
    public class Monitor
    {
        private const string LogSource = "SNMP";
        private readonly object sync = new object();
        private readonly Dictionary<string, SNMPAgentState> agentStates = new Dictionary<string, SNMPAgentState>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private bool shutDown;

        /// <summary>One polled value of a monitored variable.</summary>
        public class AgentVariableValue
        {
            public string AgentIdentifier { get; set; }

            public string VariableIdentifier { get; set; }

            public string Value { get; set; }
        }

        public event Action<AgentVariableValue> OnAgentVariableUpdated;

        public void UpdateState()
        {
            if (shutDown || !RuntimeSettings.MonitorSNMP)
            {
                return;
            }

            foreach (SNMPConfigAgent configured in RuntimeSettings.SNMPAgents ?? new List<SNMPConfigAgent>())
            {
                var polled = new List<AgentVariableValue>();
                bool online = false;
                try
                {
                    var agent = Helper.ConvertFromInternalType(configured);
                    foreach (SNMPConfigAgentVariable variable in configured.Variables ?? new List<SNMPConfigAgentVariable>())
                    {
                        polled.Add(new AgentVariableValue
                        {
                            AgentIdentifier = configured.Identifier,
                            VariableIdentifier = variable.Identifier,
                            Value = SnmpClient.Get(agent, variable.Identifier)?.Value
                        });
                    }
                    online = true;
                }
                catch (Exception ex)
                {
                    // An agent that does not answer one variable is not asked for the rest.
                    TraceLog.Trace(LogSource, ex);
                    polled = (configured.Variables ?? new List<SNMPConfigAgentVariable>())
                        .Select(variable => new AgentVariableValue { AgentIdentifier = configured.Identifier, VariableIdentifier = variable.Identifier })
                        .ToList();
                }

                lock (sync)
                {
                    if (shutDown)
                    {
                        return;
                    }
                    agentStates[configured.Identifier] = online ? SNMPAgentState.Online : SNMPAgentState.Offline;
                    foreach (AgentVariableValue value in polled)
                    {
                        values[Key(value.AgentIdentifier, value.VariableIdentifier)] = value.Value;
                    }
                }

                foreach (AgentVariableValue value in polled)
                {
                    OnAgentVariableUpdated?.Invoke(value);
                }
            }
        }

        public SNMPAgents GetDisplayAgents()
        {
            lock (sync)
            {
                return new SNMPAgents
                {
                    Agents = (RuntimeSettings.SNMPAgents ?? new List<SNMPConfigAgent>()).Select(agent => new SNMPAgent
                    {
                        Identifier = agent.Identifier,
                        Name = agent.Name,
                        State = agentStates.TryGetValue(agent.Identifier, out SNMPAgentState state) ? state : SNMPAgentState.Unknown
                    }).ToList()
                };
            }
        }

        /// <summary>The monitored variables of the agent given, empty for an agent not configured.</summary>
        public List<SNMPAgentVariable> GetDisplayAgentVariables(string agentIdentifier)
        {
            SNMPConfigAgent agent = (RuntimeSettings.SNMPAgents ?? new List<SNMPConfigAgent>()).FirstOrDefault(a => a.Identifier == agentIdentifier);
            lock (sync)
            {
                return (agent?.Variables ?? new List<SNMPConfigAgentVariable>()).Select(variable =>
                {
                    bool polled = values.TryGetValue(Key(agentIdentifier, variable.Identifier), out string value);
                    return new SNMPAgentVariable
                    {
                        Identifier = variable.Identifier,
                        Name = variable.Name,
                        Value = value,
                        State = !polled ? SNMPAgentVariableState.Unknown : value == null ? SNMPAgentVariableState.NotAvailable : SNMPAgentVariableState.Ok
                    };
                }).ToList();
            }
        }

        /// <summary>Stops the polling; the monitor raises no more updates.</summary>
        public void ShutDown()
        {
            lock (sync)
            {
                shutDown = true;
                agentStates.Clear();
                values.Clear();
            }
        }

        private static string Key(string agentIdentifier, string variableIdentifier)
        {
            return agentIdentifier + "\n" + variableIdentifier;
        }
    }
}
