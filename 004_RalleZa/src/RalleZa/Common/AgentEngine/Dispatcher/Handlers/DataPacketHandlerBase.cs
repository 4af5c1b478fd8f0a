using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types;

namespace RalleZa.Common.AgentEngine.Dispatcher.Handlers
{
    /// <summary>
    /// Base of the data-packet handlers: a handler takes only the packets of the action keys it is
    /// registered under.
    /// </summary>
    internal abstract class DataPacketHandlerBase : IDataPacketHandler
    {
        public abstract Task<DataPacketDto> HandleAsync(DataPacketDto packet, CancellationToken cancellationToken);

        /// <summary>
        /// Throws InvalidOperationException when the packet's action key is not one of this
        /// handler's registration keys.
        /// </summary>
        protected void EnsureActionAllowed(DataPacketDto packet)
        {
            if (!this.GetHandlerActionKeys().Contains(packet.ActionKey))
            {
                throw new InvalidOperationException("Action " + packet.ActionKey + " is not handled by " + GetType().Name + ".");
            }
        }
    }
}
