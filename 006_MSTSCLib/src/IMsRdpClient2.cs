namespace MSTSCLib;

/// <summary>
/// Written from the members that MsRdpClient7NotSafeForScriptingClass implements, so that the class
/// compiles. It carries no interface id, so it does not bind to the native control; nothing in the
/// repo creates the control.
/// </summary>
public interface IMsRdpClient2 : IMsRdpClient
{
    new void Connect();
    new void Disconnect();
    new void CreateVirtualChannels(string newVal);
    new void SendOnVirtualChannel(string chanName, string ChanData);
    new void SetVirtualChannelOptions(string chanName, int chanOptions);
    new int GetVirtualChannelOptions(string chanName);
    new ControlCloseStatus RequestClose();
}
