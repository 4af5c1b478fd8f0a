using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using ELLEDEX.Framework.Utils.Security;
using ELLEDEX.Framework.Utils.WCF;
using Xunit;

namespace ELLEDEX.Framework.Utils.Tests
{
    public class MessageSecurityTests
    {
        /// <summary>
        /// Agent and server keys; each side holds its own private key and the other's public key.
        /// </summary>
        private sealed class Keys : IDisposable
        {
            public readonly MessageSecurityProvider Agent, Server, AgentPublic, ServerPublic;
            public readonly SymmetricKeyPair Pair;

            /// <summary>
            /// Two RSA keys made once, since making a 2048-bit key takes a second or more under Mono.
            /// </summary>
            private static readonly Lazy<string[]> PrivateKeys = new Lazy<string[]>(() =>
            {
                using (var agent = new MessageSecurityProvider(0))
                using (var server = new MessageSecurityProvider(0))
                {
                    return new[] { agent.Export(true), server.Export(true) };
                }
            });

            public Keys(int version)
            {
                Agent = new MessageSecurityProvider(version, PrivateKeys.Value[0]);
                Server = new MessageSecurityProvider(version, PrivateKeys.Value[1]);
                AgentPublic = new MessageSecurityProvider(version, Agent.Export(false));
                ServerPublic = new MessageSecurityProvider(version, Server.Export(false));

                // The server makes the pair and sends it encrypted for the agent (sync); the agent reads it.
                using (var aes = new RijndaelManaged())
                {
                    SymmetricKeyPair made = SymmetricKeyPair.Generate(aes);
                    byte[] bits = new byte[made.Key.Length + made.IV.Length];
                    Buffer.BlockCopy(made.Key, 0, bits, 0, made.Key.Length);
                    Buffer.BlockCopy(made.IV, 0, bits, made.Key.Length, made.IV.Length);
                    Pair = SymmetricKeyPair.Deserialize(Agent, Convert.ToBase64String(AgentPublic.Encrypt(bits)));
                    Assert.Equal(made.Key, Pair.Key);
                    Assert.Equal(made.IV, Pair.IV);
                }
            }

            public void Dispose()
            {
                Agent.Dispose(); Server.Dispose(); AgentPublic.Dispose(); ServerPublic.Dispose();
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void EncryptThenDecryptGivesTheInputBack(int version)
        {
            using (var keys = new Keys(version))
            {
                var agentSide = new MessageSecurity(keys.Agent, keys.ServerPublic, keys.Pair);
                var serverSide = new MessageSecurity(keys.Server, keys.AgentPublic, keys.Pair);

                // Lengths 4, 5 and 6 give base64 with two, one and no padding characters.
                foreach (string text in new[] { "<a/>", "<ab/>", "<abc/>" })
                {
                    SecureMessage sent = SecureMessage.Deserialize(agentSide.Encrypt(Encoding.UTF8.GetBytes(text), false).Serialize());
                    string decrypted = serverSide.Decrypt(sent);
                    Assert.Equal(text, Encoding.UTF8.GetString(Convert.FromBase64String(decrypted)));
                }
            }
        }

        [Fact]
        public void TamperedSignedMessageIsRejected()
        {
            using (var keys = new Keys(1))
            {
                var agentSide = new MessageSecurity(keys.Agent, keys.ServerPublic, keys.Pair);
                var serverSide = new MessageSecurity(keys.Server, keys.AgentPublic, keys.Pair);

                SecureMessage sent = agentSide.Encrypt(Encoding.UTF8.GetBytes("<a>1</a>"), false);
                sent.Data[0] ^= 1;

                Exception ex = Assert.ThrowsAny<Exception>(() => serverSide.Decrypt(sent));
                Assert.Contains("signature", ex.Message);
            }
        }

        [ServiceContract]
        public interface IEcho
        {
            [OperationContract]
            [FaultContract(typeof(ResyncMessageSecurityFault))]
            string Echo(string text);
        }

        public class EchoService : IEcho
        {
            public string Echo(string text)
            {
                return "echo " + text;
            }
        }

        private sealed class ClientHandler : IClientMessageSecurityHandler
        {
            public Keys Keys;
            public MessageSecurityProvider GetLocalProvider() { return Keys.Agent; }
            public MessageSecurityProvider GetServerProvider() { return Keys.ServerPublic; }
            public string GetAgentToken() { return "agent-1"; }
            public string GetServerToken() { return "server-1"; }
            public SymmetricKeyPair GetSymmetricKeyPair() { return Keys.Pair; }
            public void PersistSymmetricKeyPair(SymmetricKeyPair pair) { }
        }

        private sealed class ServerHandler : IServerMessageSecurityHandler
        {
            public Keys Keys;
            public bool KnowsPair = true;
            public string SeenToken;
            public MessageSecurityProvider GetLocalProvider() { return Keys.Server; }
            public MessageSecurityProvider GetRemoteProvider(string clientToken) { SeenToken = clientToken; return Keys.AgentPublic; }
            public string GetServerToken() { return "server-1"; }
            public SymmetricKeyPair GetSymmetricKeyPair(string clientToken) { return KnowsPair ? Keys.Pair : null; }
            public void LogException(Exception ex) { }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string CallEcho(ServerHandler serverHandler, ClientHandler clientHandler)
        {
            string address = "http://127.0.0.1:" + FreePort() + "/echo";
            var binding = new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(20), ReceiveTimeout = TimeSpan.FromSeconds(20) };
            var host = new ServiceHost(typeof(EchoService));
            host.AddServiceEndpoint(typeof(IEcho), binding, address).Behaviors.Add(new ServerMessageSecurityBehavior(serverHandler, false));
            host.Open();
            var factory = new ChannelFactory<IEcho>(binding, address);
            try
            {
                EndpointBehavior.Add(factory.Endpoint, new EndpointBehavior(new ClientMessageSecurityInspector(clientHandler)));
                return factory.CreateChannel().Echo("hello");
            }
            finally
            {
                factory.Abort();
                host.Abort();
            }
        }

        [Fact]
        public void EncryptedCallThroughWcfReachesTheServiceAndReturns()
        {
            using (var keys = new Keys(MessageSecurityProvider.Aes256))
            {
                var serverHandler = new ServerHandler { Keys = keys };
                Assert.Equal("echo hello", CallEcho(serverHandler, new ClientHandler { Keys = keys }));
                Assert.Equal("agent-1", serverHandler.SeenToken);
            }
        }

        [Fact]
        public void ServerWithoutTheClientKeyPairAsksForResync()
        {
            using (var keys = new Keys(MessageSecurityProvider.Aes256))
            {
                var serverHandler = new ServerHandler { Keys = keys, KnowsPair = false };
                // The server answers with a ResyncMessageSecurityFault; Mono's dispatcher drops the
                // detail of a fault thrown by an inspector, so here it arrives as a plain fault.
                FaultException fault = Assert.ThrowsAny<FaultException>(() => CallEcho(serverHandler, new ClientHandler { Keys = keys }));
                Assert.Contains("Missing symmetric key pair", fault.Message);
            }
        }
    }
}
