using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Server Message Security Inspector
    /// </summary>
    public class ServerMessageSecurityInspector : BaseMessageSecurityInspector, IDispatchMessageInspector
    {
        #region Private Declarations

        private readonly IServerMessageSecurityHandler _handler;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize new server security inspector object
        /// </summary>
        /// <param name="handler">encryption and decryption handler</param>
        /// <param name="enableValidations">enable validation checking</param>
        public ServerMessageSecurityInspector(IServerMessageSecurityHandler handler, bool enableValidations = false) :
            base(enableValidations)
        {
            if (handler == null)
                throw new ArgumentNullException("handler", "Handler cannot be null");

            _handler = handler;
        }

        #endregion

        #region IDispatchMessageInspector Implementation

        /// <summary>
        /// Decrypts an incoming request with the security of the client named by its token header.
        /// A request that cannot be decrypted is answered with a ResyncMessageSecurityFault, which
        /// tells the client to synchronize its keys again.
        /// </summary>
        /// <param name="request">message request</param>
        /// <param name="channel">client channel</param>
        /// <param name="instanceContext">service instance</param>
        /// <returns>the client token, handed to BeforeSendReply</returns>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            string clientToken = GetHeader(request.Properties, CLIENT_TOKEN_HEADER_NAME);

            try
            {
                request = DecryptMessage(request, GetSecurity(clientToken));
            }
            catch (Exception ex)
            {
                _handler.LogException(ex);
                throw new FaultException<ResyncMessageSecurityFault>(new ResyncMessageSecurityFault(ex.Message), new FaultReason(ex.Message));
            }

            return clientToken;
        }

        /// <summary>
        /// Encrypts the reply for the client that sent the request
        /// </summary>
        /// <param name="reply">message reply</param>
        /// <param name="correlationState">the client token returned by AfterReceiveRequest</param>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // Faults, such as the resync fault, go out as they are
            if (reply.IsFault)
                return;

            reply = EncryptMessage(reply, GetSecurity(correlationState as string));
        }

        private MessageSecurity GetSecurity(string clientToken)
        {
            MessageSecurityProvider local = _handler.GetLocalProvider();

            if (local == null)
                throw new Exception("Unable to initialize symmetric message security.  Missing local message security provider.");

            MessageSecurityProvider remote = _handler.GetRemoteProvider(clientToken);

            if (remote == null)
                throw new Exception("Unable to initialize symmetric message security.  Missing remote message security provider.");

            return new MessageSecurity(local, remote, _handler.GetSymmetricKeyPair(clientToken));
        }

        #endregion
    }
}
