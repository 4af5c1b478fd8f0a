namespace MSTSCLib;

/// <summary>
/// Written from the members that MsRdpClient7NotSafeForScriptingClass implements, so that the class
/// compiles. It carries no interface id, so it does not bind to the native control; nothing in the
/// repo creates the control.
/// </summary>
public interface IMsRdpClientNonScriptable5 : IMsRdpClientNonScriptable4
{
    new string ClearTextPassword { set; }
    new string PortablePassword { get; set; }
    new string PortableSalt { get; set; }
    new string BinaryPassword { get; set; }
    new string BinarySalt { get; set; }
    new void ResetPassword();
    new void NotifyRedirectDeviceChange(ulong wParam, long lParam);
    new void SendKeys(int numKeys, ref bool pbArrayKeyUp, ref int plKeyData);
    new bool ShowRedirectionWarningDialog { get; set; }
    new bool PromptForCredentials { get; set; }
    new bool NegotiateSecurityLayer { get; set; }
    new bool EnableCredSspSupport { get; set; }
    new bool RedirectDynamicDrives { get; set; }
    new bool RedirectDynamicDevices { get; set; }
    new IMsRdpDeviceCollection DeviceCollection { get; }
    new IMsRdpDriveCollection DriveCollection { get; }
    new bool WarnAboutSendingCredentials { get; set; }
    new bool WarnAboutClipboardRedirection { get; set; }
    new string ConnectionBarText { get; set; }
    RedirectionWarningType RedirectionWarningType { get; set; }
    bool MarkRdpSettingsSecure { get; set; }
    bool WarnAboutPrinterRedirection { get; set; }
    bool AllowCredentialSaving { get; set; }
    bool PromptForCredsOnClient { get; set; }
    bool LaunchedViaClientShellInterface { get; set; }
    bool TrustedZoneSite { get; set; }
}
