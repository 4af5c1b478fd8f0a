/// <summary>
/// The messages of the integration commands (antivirus console, login provider, operations manager,
/// remote control), kept with the agent's other strings in Resources.
/// </summary>
internal static class ERAResources
{
    internal static string ERADisabledRequest => Resources.ResourceManager.GetString(nameof(ERADisabledRequest), Resources.Culture);
    internal static string ERAInvalidClientIdRequest => Resources.ResourceManager.GetString(nameof(ERAInvalidClientIdRequest), Resources.Culture);
    internal static string ERAInvalidFilterRequest => Resources.ResourceManager.GetString(nameof(ERAInvalidFilterRequest), Resources.Culture);
    internal static string ERAInvalidLimitRequest => Resources.ResourceManager.GetString(nameof(ERAInvalidLimitRequest), Resources.Culture);
    internal static string ERAInvalidStartRequest => Resources.ResourceManager.GetString(nameof(ERAInvalidStartRequest), Resources.Culture);
    internal static string ERAManagerDisposedRequest => Resources.ResourceManager.GetString(nameof(ERAManagerDisposedRequest), Resources.Culture);
    internal static string ERAManagerDisposingRequest => Resources.ResourceManager.GetString(nameof(ERAManagerDisposingRequest), Resources.Culture);
}

internal static class LoginResources
{
    internal static string LoginManagerDeploymentFailedRequest => Resources.ResourceManager.GetString(nameof(LoginManagerDeploymentFailedRequest), Resources.Culture);
    internal static string LoginManagerInstallCompletedRequest => Resources.ResourceManager.GetString(nameof(LoginManagerInstallCompletedRequest), Resources.Culture);
    internal static string LoginManagerInstallStartRequest => Resources.ResourceManager.GetString(nameof(LoginManagerInstallStartRequest), Resources.Culture);
    internal static string LoginManagerInvalidCredentialsRequest => Resources.ResourceManager.GetString(nameof(LoginManagerInvalidCredentialsRequest), Resources.Culture);
    internal static string LoginManagerNotSupportedRequest => Resources.ResourceManager.GetString(nameof(LoginManagerNotSupportedRequest), Resources.Culture);
    internal static string LoginManagerUninstallCompletedRequest => Resources.ResourceManager.GetString(nameof(LoginManagerUninstallCompletedRequest), Resources.Culture);
    internal static string LoginManagerUninstallStartRequest => Resources.ResourceManager.GetString(nameof(LoginManagerUninstallStartRequest), Resources.Culture);
}

internal static class SCOMResources
{
    internal static string ScomManagerStopAlertCheckCompletedRequest => Resources.ResourceManager.GetString(nameof(ScomManagerStopAlertCheckCompletedRequest), Resources.Culture);
    internal static string ScomManagerStopAlertCheckRequest => Resources.ResourceManager.GetString(nameof(ScomManagerStopAlertCheckRequest), Resources.Culture);
}

internal static class MonitorAgentResources
{
    internal static string RemoteControlDisabledRequest => Resources.ResourceManager.GetString(nameof(RemoteControlDisabledRequest), Resources.Culture);
}
