namespace MSTSCLib;

/// <summary>
/// Written from the members that MsRdpClient7NotSafeForScriptingClass implements, so that the class
/// compiles. It carries no interface id, so it does not bind to the native control; nothing in the
/// repo creates the control.
/// </summary>
public interface IMsRdpClientNonScriptable4 : IMsRdpClientNonScriptable3
{
    new string ClearTextPassword { set; }
    new string PortablePassword { get; set; }
    new string PortableSalt { get; set; }
    new string BinaryPassword { get; set; }
    new string BinarySalt { get; set; }
    new void ResetPassword();
    new void NotifyRedirectDeviceChange(ulong wParam, long lParam);
    new void SendKeys(int numKeys, ref bool pbArrayKeyUp, ref int plKeyData);
    bool ShowRedirectionWarningDialog { get; set; }
    bool PromptForCredentials { get; set; }
    bool NegotiateSecurityLayer { get; set; }
    bool EnableCredSspSupport { get; set; }
    bool RedirectDynamicDrives { get; set; }
    bool RedirectDynamicDevices { get; set; }
    IMsRdpDeviceCollection DeviceCollection { get; }
    IMsRdpDriveCollection DriveCollection { get; }
    bool WarnAboutSendingCredentials { get; set; }
    bool WarnAboutClipboardRedirection { get; set; }
    string ConnectionBarText { get; set; }
}
