using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

namespace RalleZa.Common.Integrations.Virtualization.Handlers
{
    /// <summary>
    /// Handler for data packets
    /// </summary>
    public interface IDataPacketHandler
    {
        /// <summary>
        /// Handles a data packet.
        /// </summary>
        /// <param name="dataPacket">The data packet to handle.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        Task<DataPacketDto> HandleAsync(DataPacketDto dataPacket, CancellationToken cancellationToken);
    }
}
