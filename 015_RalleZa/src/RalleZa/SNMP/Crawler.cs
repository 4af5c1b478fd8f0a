using System;
using System.Collections.Generic;
using System.Threading;
using RalleZa.SNMP.ValueObjects;
using RalleZa.Types;

namespace RalleZa.SNMP
{
    /// <summary>
    /// Walks every variable an agent shows (GETNEXT from 1.3.6.1 until the end of its view) on a
    /// thread of its own and keeps the last result. CrawlFinished and ExceptionThrown come on that
    /// thread; AuthenticationFailure comes on the caller's thread, from Start, for a v3 agent,
    /// whose user-based authentication this client does not carry out.
    /// </summary>
    public class Crawler
    {
        private const string Root = "1.3.6.1";
        private List<AgentVariableValue> lastAgentVariables;
        private volatile bool stopped;

        public delegate void ExceptionThrownHandler(Exception exception, Agent agent);

        public delegate void CrawlFinishedHandler(Agent agent, List<AgentVariableValue> variables);

        public delegate void AuthenticationFailureHandler(string message, Agent agent);

        public event ExceptionThrownHandler ExceptionThrown;

        public event CrawlFinishedHandler CrawlFinished;

        public event AuthenticationFailureHandler AuthenticationFailure;

        public Crawler(Agent agent)
        {
            Agent = agent;
        }

        public Agent Agent { get; }

        public bool HasAgentVariables => lastAgentVariables != null;

        public List<AgentVariableValue> GetLastAgentVariables()
        {
            return lastAgentVariables;
        }

        public void Start()
        {
            if (Agent.Version == SNMPConfigAgentVersion.V3)
            {
                AuthenticationFailure?.Invoke("SNMP v3 authentication is not supported; use v1 or v2c", Agent);
                return;
            }

            stopped = false;
            new Thread(Crawl) { IsBackground = true, Name = "SNMP crawler" }.Start();
        }

        /// <summary>Ends a walk under way after its current request; it then reports nothing.</summary>
        public void Stop()
        {
            stopped = true;
        }

        private void Crawl()
        {
            try
            {
                var variables = new List<AgentVariableValue>();
                string oid = Root;
                AgentVariableValue next;
                while (!stopped && (next = SnmpClient.GetNext(Agent, oid)) != null && next.Oid.StartsWith(Root + ".") && next.Oid != oid)
                {
                    variables.Add(next);
                    oid = next.Oid;
                }

                if (stopped)
                {
                    return;
                }
                lastAgentVariables = variables;
                CrawlFinished?.Invoke(Agent, variables);
            }
            catch (Exception ex)
            {
                ExceptionThrown?.Invoke(ex, Agent);
            }
        }
    }
}
