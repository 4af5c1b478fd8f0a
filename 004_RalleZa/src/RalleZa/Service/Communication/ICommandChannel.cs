/*
 * Command channel: handles commands by id, acknowledges them, and registers servers.
 */
namespace RalleZa.Service.Communication
{
    using RalleZa.CommandHandlers.Communication;

    public interface ICommandChannel
    {
        /// <summary>
        /// Gets a payload string and a jy.jz context with the command id.
        /// </summary>
        void HandleCommand(
            int commandId,
            string payload,
            jy.jz context);

        /// <summary>
        /// Takes the same id that HandleCommand received.
        /// </summary>
        void Acknowledge(
            int commandId);

        void Register(
            IServer server,
            int channelId);
    }
}
