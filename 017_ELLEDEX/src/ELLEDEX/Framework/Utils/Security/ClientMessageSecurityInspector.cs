using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Client Message Security Inspector
    /// </summary>
    public class ClientMessageSecurityInspector : BaseMessageSecurityInspector, IClientMessageInspector
    {
        #region Private Declarations

        private readonly IClientMessageSecurityHandler _handler;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize new client security inspector object
        /// </summary>
        /// <param name="handler">encryption and decryption handler</param>
        /// <param name="enableValidation">enable validation checking</param>
        public ClientMessageSecurityInspector(IClientMessageSecurityHandler handler, bool enableValidation = false) :
            base(enableValidation)
        {
            if (handler == null)
                throw new ArgumentNullException("handler", "Handler cannot be null");

            _handler = handler;
        }

        #endregion

        #region IClientMessageInspector Implementation
        /// <summary>
        /// Intercepts an outgoing message, encrypting the payload securely using provided message handler
        /// </summary>
        /// <param name="request">message request</param>
        /// <param name="channel">client channel</param>
        /// <returns>custom object for client-side correlation</returns>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Get message security
            MessageSecurity security = GetSecurity();

            // Encrypt the message on the way out
            request = this.EncryptMessage(request, security);

            // SetHeader throws when the token is null or blank, which aborts the send.
            SetHeader(CLIENT_TOKEN_HEADER_NAME, _handler.GetAgentToken(), ref request);

            // add a server token header for backward compatibility
            if (security.RemoteVersion < 2)
                SetHeader(SERVER_TOKEN_HEADER_NAME, _handler.GetServerToken(), ref request);

            // No correlation state is used on the reply.
            return null;
        }


        /// <summary>
        /// Decrypts an incoming reply before it's processed
        /// </summary>
        /// <param name="reply"></param>
        /// <param name="correlationState"></param>
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // Get message security
            MessageSecurity security = GetSecurity();

            // Decrypt the message on the way back in
            reply = DecryptMessage(reply, security);

            // The pair is persisted only when KeyPairChanged was set during this exchange.
            if (security.KeyPairChanged)
                _handler.PersistSymmetricKeyPair(security.KeyPair);
        }

        /// <summary>
        /// Builds a new MessageSecurity on every call from the handler's current state. A missing
        /// provider or key pair throws before the message is touched, even for remote versions that
        /// would not use the pair.
        /// </summary>
        private MessageSecurity GetSecurity()
        {
            MessageSecurityProvider local = _handler.GetLocalProvider();

            if (local == null)
                throw new Exception("Unable to initialize symmetric message security.  Missing local message security provider.");

            MessageSecurityProvider remote = _handler.GetServerProvider();

            if (remote == null)
                throw new Exception("Unable to initialize symmetric message security.  Missing remote message security provider.");

            SymmetricKeyPair keyPair = _handler.GetSymmetricKeyPair();

            if (keyPair == null)
                throw new Exception("Unable to initialize symmetric message security.  Missing symmetric key pair.");

            return new MessageSecurity(local, remote, keyPair);
        }

        #endregion
    }
}
