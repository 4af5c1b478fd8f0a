/// <summary>
/// Returns a DataPacketHandlerBase2 instance for a given string name.
/// </summary>
internal interface IArcProvider
{
    DataPacketHandlerBase2 GetArc(string name);
}
