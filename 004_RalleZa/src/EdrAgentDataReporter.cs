/*
 * Turns one EDR scan context into an agent-data DTO and sends it through the parent client in a
 * single request. Isolation and the three install statuses are derived from the scan result and
 * file data, while policy ids and names are copied from the file data and stay null when there is
 * none.
 */
using RalleZa.Types.Integrations.Obvenia.Edr;
using System;

internal sealed class EdrAgentDataReporter : IProcessor
{
    private readonly ObveniaEdrClient _parent;

    /// <summary>
    /// A null parent is rejected here, so Process can call it without a check.
    /// </summary>
    public EdrAgentDataReporter(ObveniaEdrClient parent)
    {
        _parent = parent ?? throw new ArgumentNullException(nameof(parent));
    }

    /// <summary>
    /// Isolation is Unknown without file data; otherwise it is IsolatedAndAllowLogin when
    /// IsIsolated is set and NotIsolated when it is not.
    /// </summary>
    public void Process(ObveniaEdrScanContext data)
    {
        _parent.SendRequest(new ObveniaEdrAgentDataDto()
        {
            AgentUuid = data.GetResponse()?.ToUuidString(),
            IsolationLevel = data.GetFileData() != null ? (data.GetFileData().IsIsolated ? IsolationLevel.IsolatedAndAllowLogin : IsolationLevel.NotIsolated) : IsolationLevel.Unknown,
            EdrAgentInstallStatus = GetEdrInstallStatus(data),
            AvAgentInstallStatus = GetAvInstallStatus(data),
            RwdAgentInstallStatus = GetRwdInstallStatus(data),
            ObveniaAvPolicyId = data.GetFileData()?.ObveniaAvPolicyId,
            ObveniaEdrPolicyId = data.GetFileData()?.ObveniaEdrPolicyId,
            ObveniaRwPolicyId = data.GetFileData()?.ObveniaRwdPolicyId,
            ObveniaAvPolicyName = data.GetFileData()?.ObveniaAvPolicyName,
            ObveniaEdrPolicyName = data.GetFileData()?.ObveniaEdrPolicyName,
            ObveniaRwPolicyName = data.GetFileData()?.ObveniaRwdPolicyName,
        });
    }

    /// <summary>
    /// Checks run in order and the first match wins: unknown install state, not installed,
    /// unlicensed, then missing policy. GetValueOrDefault treats an unknown license as unlicensed,
    /// which yields ProductMissing.
    /// </summary>
    static private InstallationStatus GetEdrInstallStatus(ObveniaEdrScanContext data)
    {
        if (!data.GetResult().EdrInstalled().HasValue) return InstallationStatus.Unknown;
        if (data.GetResult().EdrInstalled() == false) return InstallationStatus.NotInstalled;
        if (!data.GetResult().EdrLicensed().GetValueOrDefault()) return InstallationStatus.ProductMissing;
        if (string.IsNullOrWhiteSpace(data.GetFileData()?.ObveniaEdrPolicyId)) return InstallationStatus.MissingPolicy;

        return InstallationStatus.Installed;
    }

    /// <summary>
    /// Unlike the EDR check, a missing policy is reported before licensing, and Defan must then be
    /// true or the result is NotInstalled. For example, with EDR installed and a blank AV policy
    /// id, the result is MissingPolicy whatever Defan reports.
    /// </summary>
    static private InstallationStatus GetAvInstallStatus(ObveniaEdrScanContext data)
    {
        if (!data.GetResult().EdrInstalled().HasValue) return InstallationStatus.Unknown;
        if (data.GetResult().EdrInstalled() == false) return InstallationStatus.NotInstalled;
        if (string.IsNullOrWhiteSpace(data.GetFileData()?.ObveniaAvPolicyId)) return InstallationStatus.MissingPolicy;
        if (!data.GetResult().Defan().GetValueOrDefault()) return InstallationStatus.NotInstalled;
        if (!data.GetResult().DefanLicensed().GetValueOrDefault()) return InstallationStatus.ProductMissing;
        
        return InstallationStatus.Installed;
    }

    /// <summary>
    /// Follows the AV order without the Defan step: MissingPolicy is reported before
    /// ProductMissing.
    /// </summary>
    static private InstallationStatus GetRwdInstallStatus(ObveniaEdrScanContext data)
    {
        if (!data.GetResult().EdrInstalled().HasValue) return InstallationStatus.Unknown;
        if (data.GetResult().EdrInstalled() == false) return InstallationStatus.NotInstalled;
        if (string.IsNullOrWhiteSpace(data.GetFileData()?.ObveniaRwdPolicyId)) return InstallationStatus.MissingPolicy;
        if (!data.GetResult().RwdLicensed().GetValueOrDefault()) return InstallationStatus.ProductMissing;

        return InstallationStatus.Installed;
    }
}
