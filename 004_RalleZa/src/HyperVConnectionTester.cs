/*
 * Checks Hyper-V connectivity. It builds a client from default ConnectionSettings, lists the
 * virtual machines and reports success only if at least one is both Healthy and Running. An empty
 * list is turned into an exception so it takes the same path as a failed call. Every exception
 * becomes an InvalidCredentials error holding the exception message.
 */
using RalleZa.Common.Logging;
using RalleZa.Types;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.Integrations.Virtualization.HyperV;

internal sealed class HyperVConnectionTester : ITestableConnection
{
    private readonly ILogger _logger;
    private readonly IHyperVClientFactory _clientFactory;

    public HyperVConnectionTester(IHyperVClientFactory clientFactory, ILogger logger)
    {
        _clientFactory = clientFactory;
        _logger = logger;
    }

    public async Task<TestConnectionResult> TestConnectionAsync(CancellationToken ct)
    {
        var result = new TestConnectionResult();
        _logger.LogDebug("TestConnection called.");
        try
        {
            // No settings are passed in; the client is created from a default ConnectionSettings
            // instance.
            ConnectorInfo virtualization = _clientFactory.CreateHyperVClient(new ConnectionSettings());
            var vms = await virtualization.GetVirtualMachines(ct);
            if (vms.Count == 0)
            {
                // Thrown on purpose so an empty host ends up in the catch with a readable message.
                throw new Exception("failed to find any virtual machines on this host");
            }
            // If machines exist but none is both healthy and running, IsSuccess stays false and no
            // exception is raised.
            result.IsSuccess = vms.FirstOrDefault(e =>
                e.HealthState == VirtualMachineHealthState.Healthy && e.State == VirtualMachineState.Running) != null;
        }
        catch (Exception ex)
        {
            result.Error = new ErrorDetails
            {
                Reason = ErrorReasons.InvalidCredentials,
                Data = ex.Message
            };
            _logger.LogError("Error in TestConnection", ex);
        }
        // On failure, the debug line adds the error data and a hint to start a VM manually.
        var msg = result.IsSuccess ? "successfully called TestConnection" : "failed calling TestConnection - Error: " + result.Error.Data + "\nTry to start a (the same) VM manually previously stopped using MyChild SmartPower.";
        _logger.LogDebug("TestConnection ended, with result: " + msg);
        return result;
    }
}
