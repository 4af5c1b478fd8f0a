/*
 * Abstract base for handlers that turn a data packet into a string result.
 */
using RalleZa.Types;

abstract class DataPacketHandlerBase2
{
	public abstract string Process(DataPacketDto packet);
}
