using System.Net;
using System.Net.Sockets;
using Autofac;
using RalleZa.Common.Types;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Tests
{
    /// <summary>
    /// The settings a program hands the module: here only the tray icon ones are read.
    /// </summary>
    internal sealed class TestSettings : IRuntimeSettings
    {
        public bool DisplayDetails { get; set; }
        public string SupportInfoName { get; set; }
        public bool UseDefaultSystemProxySettings { get; set; }
        public ELLEDEX.Framework.Utils.Net.ProxySettings ProxySettings => null;
        public bool EnableSystemTrayIcon { get; set; } = true;
        public bool UseCustomTrayIcon { get; set; }
        public string ComputerIdentifier => "test-computer";
        public bool IsAgentApp => true;
        public string StartPath => System.AppDomain.CurrentDomain.BaseDirectory;
        public string WorkingPath => System.IO.Path.GetTempPath();
        public bool PowerShellUserImpersonation { get; set; }
        public string PowerShellUserImpersonationDomain { get; set; }
        public string PowerShellUserImpersonationUsername { get; set; }
        public string PowerShellUserImpersonationPassword { get; set; }
        public AgentCommunicationData AgentCommunicationData { get; set; }
        public bool Secure { get; set; }
        public bool UseAuthenticationToken => false;
        public AgentGroupJWT DecodedToken => null;
        public int WebSocketLogLevel => 0;
        public bool ShouldCleanUpReportedPatchFailures { get; set; }

        /// <summary>
        /// A container joined as the agent joins it: its settings, then the module.
        /// </summary>
        public static IContainer BuildContainer(TestSettings settings, System.Action<ContainerBuilder> more = null)
        {
            var builder = new ContainerBuilder();
            builder.RegisterInstance(settings).As<IRuntimeSettings>();
            builder.RegisterModule(new DependencyInjection());
            more?.Invoke(builder);
            return builder.Build();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
