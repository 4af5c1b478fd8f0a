namespace MSTSCLib;

/// <summary>
/// Written from its use in MsRdpClient7NotSafeForScriptingClass, so that the class compiles. Nothing
/// in the repo reads its values, so it has none of the native control's.
/// </summary>
public enum ControlCloseStatus
{
}
