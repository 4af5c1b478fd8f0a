using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The one place that picks the channel between the agent and the helpers in the user sessions:
    /// a named pipe on Windows; under Mono, whose WCF has no working named-pipe client, TCP on
    /// 127.0.0.1 with the same contract. The port comes from an environment variable (for the
    /// agent's server RALLEZA_LOCAL_SERVER_PORT, 8735 when unset; for the user server
    /// RALLEZA_USER_SERVER_PORT, 8736 when unset), read when a server starts or a client connects.
    /// A call gives up after 15 seconds, the time after which a server drops a silent agent: under
    /// Mono a client does not see that the server went away until its call times out.
    /// </summary>
    public static class LocalChannel
    {
        public const string UserServerPipeName = "net.pipe://localhost/VSXPCMonitorUserServer";

        private static readonly TimeSpan SendTimeout = TimeSpan.FromSeconds(15);

        public static bool IsMono => Type.GetType("Mono.Runtime") != null;

        /// <summary>The address of the agent's server, which the tray helpers register with.</summary>
        public static string ServerAddress => GetAddress(RalleZa.CommandTypes.Server.PipeName, "RALLEZA_LOCAL_SERVER_PORT", 8735);

        /// <summary>The address of the user server, which the user task processes register with.</summary>
        public static string UserServerAddress => GetAddress(UserServerPipeName, "RALLEZA_USER_SERVER_PORT", 8736);

        public static Binding CreateBinding()
        {
            if (IsMono)
            {
                return new NetTcpBinding(SecurityMode.None)
                {
                    MaxBufferPoolSize = int.MaxValue,
                    MaxBufferSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    SendTimeout = SendTimeout,
                    ReceiveTimeout = TimeSpan.FromDays(1),
                    ReaderQuotas = CreateReaderQuotas()
                };
            }
            return new NetNamedPipeBinding
            {
                MaxBufferPoolSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                SendTimeout = SendTimeout,
                ReceiveTimeout = TimeSpan.FromDays(1),
                ReaderQuotas = CreateReaderQuotas()
            };
        }

        private static string GetAddress(string pipeAddress, string portVariable, int defaultPort)
        {
            if (!IsMono)
            {
                return pipeAddress;
            }
            string port = Environment.GetEnvironmentVariable(portVariable);
            return "net.tcp://127.0.0.1:" + (string.IsNullOrEmpty(port) ? defaultPort.ToString() : port)
                + "/" + pipeAddress.Substring(pipeAddress.LastIndexOf('/') + 1);
        }

        private static XmlDictionaryReaderQuotas CreateReaderQuotas()
        {
            return new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = int.MaxValue,
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxDepth = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
            };
        }
    }
}
