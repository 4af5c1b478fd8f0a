// Stand-in for the remote-control agent library's sessions and relay (RemoteControl.Common.Native):
// the RDP session connectors and the relay connection that carry a remote-control session on
// Windows. No RDP host and no relay are reached here: a session's connection is refused (the
// outcome Failed) and opening a relay connection fails.
using System;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Service.Configuration.RD;
using RalleZa.Types;
using SuperSocket.ClientEngine;

namespace RemoteControl.Common.Native
{
    /// <summary>A connector that holds one session of the remote-control agent.</summary>
    public abstract class AsyncSessionBase : IDisposable
    {
        protected const string NoHost = "No remote desktop host on this computer.";

        public virtual void Dispose()
        {
        }
    }

    /// <summary>Connects a session through the terminal services client.</summary>
    public sealed class RemoteDesktopSession : AsyncSessionBase
    {
        public Task<ScanRequest> ConfirmLngSessionConnectionAsync(string poolName, string user, string domain, string password, bool console, bool interactive, bool shadow, Action onLogout)
        {
            return Task.FromResult(new ScanRequest(ConnectOutcome.Failed, NoHost));
        }
    }

    /// <summary>Connects a session through an RDP client of the agent's pool.</summary>
    public sealed class RemoteControlSession : AsyncSessionBase
    {
        public RemoteControlSession(RcAgentWrapperManager manager)
        {
        }

        public Task<ScanRequest> ConfirmLngSessionConnectionAsync(string poolName, string domain, string user, string password)
        {
            return Task.FromResult(new ScanRequest(ConnectOutcome.Failed, NoHost));
        }
    }

    /// <summary>The headers a relay connection opens with.</summary>
    public sealed class HeaderData
    {
        public string SessionId { get; set; }

        public string AgentId { get; set; }

        public string ClientId { get; set; }

        public string TraceParent { get; set; }

        public string TraceState { get; set; }
    }

    public static class ConnectionUtilities
    {
        /// <summary>The local RDP port that the relay's data goes to.</summary>
        public static int GetRdpPort()
        {
            return 3389;
        }

        /// <summary>The relay a session is carried by: its host.</summary>
        public static string GetRelayAddress(RDAgentSession session)
        {
            return session.Hostname;
        }

        public static HeaderData GetHeaderData(RDAgentSessionSettings settings)
        {
            return new HeaderData { SessionId = settings._s.Identifier, AgentId = settings._s.AgentId, ClientId = settings._s.ClientId };
        }
    }

    public interface IRelayConnectionProvider
    {
        event EventHandler<DataEventArgs> DataReceived;

        event EventHandler Stopped;

        event EventHandler<ErrorEventArgs> Errored;

        void OpenConnection(HeaderData headerData);

        void Send(byte[] data, int count);

        void Close();
    }

    public sealed class RelayConnectionProvider : IRelayConnectionProvider
    {
        /// <summary>What the relay sends when the local connection is to be made again.</summary>
        public static readonly byte[] RefreshMessage = System.Text.Encoding.ASCII.GetBytes("REFRESH");

        public static readonly int RefreshMessageLength = RefreshMessage.Length;

        private readonly string relayAddress;

        public RelayConnectionProvider(string relayAddress)
        {
            this.relayAddress = relayAddress;
        }

        public event EventHandler<DataEventArgs> DataReceived;

        public event EventHandler Stopped;

        public event EventHandler<ErrorEventArgs> Errored;

        public void OpenConnection(HeaderData headerData)
        {
            var error = new NotSupportedException("No relay connection to " + relayAddress + " here.");
            Errored?.Invoke(this, new ErrorEventArgs(error));
            throw error;
        }

        public void Send(byte[] data, int count)
        {
            throw new InvalidOperationException("The relay connection is not open.");
        }

        public void Close()
        {
            Stopped?.Invoke(this, EventArgs.Empty);
        }
    }
}
