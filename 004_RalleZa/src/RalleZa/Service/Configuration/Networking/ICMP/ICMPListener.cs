using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Networking.ICMP
{
    /// <summary>
    /// Receives the ICMP messages sent to one local IPv4 address through a raw socket (which
    /// needs administrator or root rights) and raises OnMessageReceived for each on its own thread.
    /// </summary>
    public sealed class ICMPListener
    {
        private readonly IPAddress listenAddress;
        private Socket socket;
        private Thread thread;

        public ICMPListener(IPAddress listenAddress)
        {
            this.listenAddress = listenAddress;
        }

        /// <summary>Raised with the message, the local address it came to and its sender.</summary>
        public event Action<ICMPPacket, IPAddress, IPAddress> OnMessageReceived;

        public IPAddress GetListenAddress()
        {
            return listenAddress;
        }

        /// <summary>Throws when the raw socket cannot be opened or bound.</summary>
        public void Start()
        {
            if (socket != null)
            {
                return;
            }

            var rawSocket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);
            try
            {
                rawSocket.Bind(new IPEndPoint(listenAddress, 0));
            }
            catch
            {
                rawSocket.Close();
                throw;
            }

            socket = rawSocket;
            thread = new Thread(() => Receive(rawSocket)) { IsBackground = true, Name = "ICMP listener " + listenAddress };
            thread.Start();
        }

        public void Stop()
        {
            var rawSocket = socket;
            socket = null;
            rawSocket?.Close();
            thread?.Join(TimeSpan.FromSeconds(5));
            thread = null;
        }

        private void Receive(Socket rawSocket)
        {
            var buffer = new byte[65535];
            while (true)
            {
                EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                int length;
                try
                {
                    length = rawSocket.ReceiveFrom(buffer, ref sender);
                }
                catch (Exception) when (socket != rawSocket)
                {
                    // Stop closed the socket.
                    return;
                }
                catch (Exception ex)
                {
                    TraceLog.Trace("ICMP", ex);
                    continue;
                }

                var packet = ICMPPacket.Parse(buffer, length);
                if (packet == null)
                {
                    continue;
                }

                try
                {
                    OnMessageReceived?.Invoke(packet, listenAddress, ((IPEndPoint)sender).Address);
                }
                catch (Exception ex)
                {
                    TraceLog.Trace("ICMP", ex);
                }
            }
        }
    }
}
