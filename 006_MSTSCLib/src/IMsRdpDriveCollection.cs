namespace MSTSCLib;

/// <summary>
/// Written from the members that MsRdpClient7NotSafeForScriptingClass implements, so that the class
/// compiles. It carries no interface id, so it does not bind to the native control; nothing in the
/// repo creates the control.
/// </summary>
public interface IMsRdpDriveCollection
{
}
