using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using RalleZa.CommandTypes;
using RalleZa.CommandTypes.CLI;
using RalleZa.CommandTypes.Operations;
using RalleZa.Service.Configuration;

/// <summary>
/// The agent's host of the CLI service (<see cref="ICLIServer"/>) that the getvar/setvar command
/// line calls: on the named pipe the CLI tries first, and on net.tcp at 127.0.0.1 on a free port,
/// kept in RuntimeSettings.CLIServerDynamicPort for the CLI's TCP fallback. Mono's WCF has no
/// working named pipe, so under Mono it serves TCP only. The variables live in the settings.
/// </summary>
public sealed class CliServerHost : IDisposable
{
    private const string PipeAddress = "net.pipe://localhost/RENVATEC/RalleZa.Service.CLI";

    private readonly ServiceHost host;

    public CliServerHost()
    {
        int port = GetFreePort();
        RuntimeSettings.CLIServerDynamicPort = port;

        host = new ServiceHost(new CliServer());
        host.AddServiceEndpoint(typeof(ICLIServer), ServiceUtils.GetTcpBinding(), "net.tcp://127.0.0.1:" + port + "/");
        if (Type.GetType("Mono.Runtime") == null)
        {
            host.AddServiceEndpoint(typeof(ICLIServer), ServiceUtils.GetNamedPipeBinding(), PipeAddress);
        }
        host.Open();
    }

    public void Dispose()
    {
        try
        {
            host.Close();
        }
        catch
        {
            host.Abort();
        }
    }

    private static int GetFreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// The CLI asks for localhost, so any host name in the address is taken. A failure comes back
    /// in the result, as the contract says.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, AddressFilterMode = AddressFilterMode.Any)]
    private sealed class CliServer : ICLIServer
    {
        public void TestConnection()
        {
        }

        /// <summary>
        /// An unset variable gives valueFormat, which the CLI sends as the initial value.
        /// </summary>
        public StringResult GetVariable(string variable, string valueFormat)
        {
            try
            {
                return new StringResult { Result = RuntimeSettings.GetCliVariable(variable) ?? valueFormat };
            }
            catch (Exception ex)
            {
                return new StringResult { IsError = true, ErrorMessage = ex.Message };
            }
        }

        public BooleanResult SetVariable(string variable, string valueFormat, string value)
        {
            try
            {
                RuntimeSettings.SetCliVariable(variable, value);
                return new BooleanResult { Result = true };
            }
            catch (Exception ex)
            {
                return new BooleanResult { IsError = true, ErrorMessage = ex.Message };
            }
        }
    }
}
