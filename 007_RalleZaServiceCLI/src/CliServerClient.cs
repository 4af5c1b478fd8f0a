using System;
using System.ServiceModel;
using RalleZa.CommandTypes;
using RalleZa.CommandTypes.CLI;
using RalleZa.CommandTypes.Operations;
using RalleZa.Service.Configuration;
using RalleZa.Types.Extensions;

namespace RalleZa.Service.CLI
{
    /// <summary>
    /// WCF client for ICLIServer that connects over a named pipe or, failing that, over TCP.
    /// </summary>
    public sealed class CliServerClient : ClientBase<ICLIServer>, ICLIServer
    {
        /// <summary>
        /// Any error on the pipe triggers the TCP retry (under Mono the pipe address itself is
        /// refused). A failed TCP attempt is wrapped as "Unable to create CLIClient". TestConnection
        /// makes a round trip, so a channel that opens but cannot reach the server fails here.
        /// </summary>
        public static CliServerClient Connect()
        {
            CliServerClient client = new CliServerClient(false);

            try
            {
                try
                {
                    client.Open();
                    client.TestConnection();
                }
                catch (Exception)
                {
                    client = new CliServerClient(true);
                    client.Open();
                    client.TestConnection();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to create CLIClient", ex);
            }

            if (client.State != CommunicationState.Opened)
            {
                throw new Exception("Unable to create CLIClient");
            }

            return client;
        }
        /// <summary>
        /// TCP uses localhost on RuntimeSettings.CLIServerDynamicPort; the pipe uses a fixed
        /// address.
        /// </summary>
        private CliServerClient(bool useTcpBinding = false)
            : base(useTcpBinding ? ServiceUtils.GetTcpBinding() : ServiceUtils.GetNamedPipeBinding(),
            useTcpBinding ? new EndpointAddress(new Uri("net.tcp://localhost").SetPort(RuntimeSettings.CLIServerDynamicPort)) : new EndpointAddress("net.pipe://localhost/RENVATEC/RalleZa.Service.CLI"))
        {
        }

        #region ICLIServer Members

        public void TestConnection()
        {
            Channel.TestConnection();
        }
        public StringResult GetVariable(string variable, string valueFormat)
        {
            return Channel.GetVariable(variable, valueFormat);
        }
        public BooleanResult SetVariable(string variable, string valueFormat, string value)
        {
            return Channel.SetVariable(variable, valueFormat, value);
        }

        #endregion
    }
}
