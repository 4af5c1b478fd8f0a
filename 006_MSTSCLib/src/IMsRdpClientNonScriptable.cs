namespace MSTSCLib;

/// <summary>
/// Written from the members that MsRdpClient7NotSafeForScriptingClass implements, so that the class
/// compiles. It carries no interface id, so it does not bind to the native control; nothing in the
/// repo creates the control.
/// </summary>
public interface IMsRdpClientNonScriptable
{
    string ClearTextPassword { set; }
    string PortablePassword { get; set; }
    string PortableSalt { get; set; }
    string BinaryPassword { get; set; }
    string BinarySalt { get; set; }
    void ResetPassword();
}
