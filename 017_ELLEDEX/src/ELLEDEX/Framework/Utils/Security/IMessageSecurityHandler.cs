using System;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Supplies the service side with its own and each client's security provider, its token, a
    /// per-client key pair and error logging.
    /// </summary>
    public interface IServerMessageSecurityHandler
    {
        /// <summary>
        /// Gets the local provider.
        /// </summary>
        /// <returns></returns>
        MessageSecurityProvider GetLocalProvider();

        /// <summary>
        /// Gets the remote provider.
        /// </summary>
        /// <param name="clientToken">The client token.</param>
        /// <returns></returns>
        MessageSecurityProvider GetRemoteProvider(string clientToken);

        /// <summary>
        /// Gets the server token.
        /// </summary>
        /// <returns></returns>
        string GetServerToken();

        /// <summary>
        /// Gets the symmetric key pair.
        /// </summary>
        /// <param name="clientToken">The client token.</param>
        /// <returns></returns>
        SymmetricKeyPair GetSymmetricKeyPair(string clientToken);

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        void LogException(Exception ex);
    }

    /// <summary>
    /// Supplies a client with its own and the server's provider, both tokens, and storage for the
    /// symmetric key pair it holds.
    /// </summary>
    public interface IClientMessageSecurityHandler
    {
        /// <summary>
        /// Gets the local provider.
        /// </summary>
        /// <returns></returns>
        MessageSecurityProvider GetLocalProvider();

        /// <summary>
        /// Gets the server provider.
        /// </summary>
        /// <returns></returns>
        MessageSecurityProvider GetServerProvider();

        /// <summary>
        /// Gets the agent token.
        /// </summary>
        /// <returns></returns>
        string GetAgentToken();

        /// <summary>
        /// Gets the server token.
        /// </summary>
        /// <returns></returns>
        string GetServerToken();

        /// <summary>
        /// Gets the symmetric key pair.
        /// </summary>
        /// <returns></returns>
        SymmetricKeyPair GetSymmetricKeyPair();

        /// <summary>
        /// Persists the symmetric key pair.
        /// </summary>
        /// <param name="pair">The pair.</param>
        void PersistSymmetricKeyPair(SymmetricKeyPair pair);
    }
}
