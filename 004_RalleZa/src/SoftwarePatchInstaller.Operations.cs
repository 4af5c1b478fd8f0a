using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;

/// <summary>
/// The package installer client's runs for the patch run and for an ad-hoc install.
/// </summary>
internal sealed partial class SoftwarePatchInstaller
{
    /// <summary>
    /// Scans the feeds for the products the rules name.
    /// </summary>
    private ScanExecutionRecord GetAmsService(IEnumerable<string> productIds)
    {
        return Proxy(client => client.ScanProducts(productIds));
    }

    /// <summary>
    /// Installs, updates or removes one product and records the outcome; true when a restart
    /// was started.
    /// </summary>
    private bool Install(PendingOperation operation)
    {
        TraceInfo($"{operation.OperationToPerform} of product {operation.ScanResult.ProductId}");
        string version = operation.ScanResult.LatestSupportedVersion?.ProductVersion;
        var (exitCode, result) = Proxy(client => operation.OperationToPerform == PendingOperation.OperationKind.Uninstall
            ? client.UninstallPackage(operation.ScanResult.ProductId, operation.ScanResult.InstallationInfo?.Version, null)
            : client.InstallPackage(operation.ScanResult.ProductId, version, null));
        return HandleExitCode(operation, exitCode, result);
    }

    /// <summary>
    /// Installs the application the server names (INSTALL_ADHOC_APP) and records it on the event;
    /// the phase ends Completed or Failed.
    /// </summary>
    public void InstallApplication(string applicationPath, bool autoUpdate)
    {
        if (!UpdateProxy())
        {
            throw new Exception("Software update module installation cancelled at customer request");
        }

        SetPhase(PatchPhase.Installing);
        TraceInfo($"Ad-hoc installation of {applicationPath} (auto update: {autoUpdate})");
        var (exitCode, result) = Proxy(client => client.InstallPackage(applicationPath, null, null));
        bool failed = exitCode != InstallerClient.SMClientExitCode.Success && exitCode != InstallerClient.SMClientExitCode.RebootIsRequired
            && exitCode != InstallerClient.SMClientExitCode.ProductIsAlreadyInstalled;

        _osPatchAddon.UpdateCurrentEvent((addonEvent, events) =>
        {
            events.SoftwareUpdates.Add(new SoftwareUpdate
            {
                Id = applicationPath,
                Name = applicationPath,
                OperationTime = DateTime.UtcNow.Ticks,
                OperationType = SoftwareUpdate.Types.OperationType.Install,
                Failed = failed,
                ErrorCode = (uint)exitCode,
                ErrorMessage = result?.ErrorMessage ?? string.Empty
            });
            if (failed)
            {
                addonEvent.Status |= (int)EventStatus.SoftwareInstallationError;
            }
            return true;
        });
        _osPatchAddon.CompleteEvent(true);
        SetPhase(failed ? PatchPhase.Failed : PatchPhase.Completed);
    }
}
