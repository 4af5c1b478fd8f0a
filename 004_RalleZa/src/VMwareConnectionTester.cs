/*
 * Checks whether a VMware server accepts the given credentials by opening a Connection and calling
 * TestConnection. It returns a TestConnectionResult rather than throwing. The async entry point
 * only moves TestConnection onto a task, so cancellation can stop it before it starts but not
 * while it runs. Failures are sorted into login, connection or unknown errors and each is logged,
 * and a closing debug line records the outcome.
 */
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration.Management.VMware;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.Integrations.Virtualization.VMware;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Web.Services.Protocols;

internal sealed class VMwareConnectionTester : IVmwareConnectionTester
{
    private readonly ILogger _logger;
    private readonly IServerModuleSink _service;

    public VMwareConnectionTester(IServerModuleSink service, ILogger logger)
    {
        _service = service;
        _logger = logger;
    }

    public Task<TestConnectionResult> TestVmwareConnectionAsync(ConnectionSettings settings, CancellationToken cancellationToken)
    {
        ConnectionSettings connectionSettings = settings;
        return Task.Factory.StartNew<TestConnectionResult>(() => TestConnection(connectionSettings), cancellationToken);
    }

    public TestConnectionResult TestConnection(ConnectionSettings settings)
    {
        var result = new TestConnectionResult();
        _logger.LogDebug($"Starting to test VMware connection to server {settings.Server}, username {settings.UserName}...");


        try
        {
            // The sink is switched to the VMware module type before connecting, on every attempt.
            _service.SetModuleType(ServerModuleType.VMware);

            var connection = new Connection(settings.Server, settings.UserName, settings.Password, settings.TrustRemoteCertificate);
            connection.TestConnection();

            result.IsSuccess = true;
        }
        catch (SoapException soapEx)
        {
            // SOAP faults are reported as login failures. Data holds the fault's detail XML, or
            // null when the fault has no detail.
            result.Error = new ErrorDetails
            {
                Reason = ErrorReasons.FailedToLogin,
                Data = soapEx.Detail?.InnerXml
            };
            _logger.LogError("Error: ", soapEx);
        }
        catch (Exception ex)
        {
            // Only a SocketException wrapped as the inner exception counts as a connection error.
            // One thrown directly is reported as Unknown.
            if (ex.InnerException is SocketException socketEx)
            {
                result.Error = new ErrorDetails
                {
                    Reason = ErrorReasons.ConnectionError,
                    Data = $"Socket error: {socketEx.SocketErrorCode}"
                };
            }
            else
            {
                result.Error = new ErrorDetails { Reason = ErrorReasons.Unknown, Data = ex.Message };
            }
            _logger.LogError("Error: ", ex);
        }


        // On failure one of the catch blocks has always set Error, so reading its Data here is
        // valid.
        var status = result.IsSuccess ? "Success" : $"{result.Error.Data} (Failed)";
        _logger.LogDebug($"VMware connection test to server {settings.Server}, username {settings.UserName} completed. Result: {status}");

        return result;
    }
}
