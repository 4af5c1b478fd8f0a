using System;
using System.Net.Sockets;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Checks the ports of the port list (RuntimeSettings.PortList) over TCP: a port that takes a
    /// connection within the timeout is accessible. A local port is tried on 127.0.0.1, a remote
    /// one on its computer.
    /// </summary>
    public sealed class PortCheck
    {
        private static readonly TimeSpan ConnectTimeout = TimeSpan.FromSeconds(5);

        /// <summary>Raised after each check with the statuses of every port, in the list's order.</summary>
        public event Action<PortStatuses> OnPortsChecked;

        public void CheckPorts()
        {
            var statuses = new PortStatuses();
            foreach (PortStatus port in RuntimeSettings.PortList)
            {
                statuses.Ports.Add(new PortStatus
                {
                    LocalComputer = port.LocalComputer,
                    Name = port.Name,
                    Number = port.Number,
                    ProtocolType = port.ProtocolType,
                    RemoteComputer = port.RemoteComputer,
                    Status = IsAccessible(port.LocalComputer ? "127.0.0.1" : port.RemoteComputer, port.Number) ? PortStatusType.Accessible : PortStatusType.NotAccessible
                });
            }
            OnPortsChecked?.Invoke(statuses);
        }

        private static bool IsAccessible(string host, int port)
        {
            if (string.IsNullOrWhiteSpace(host))
            {
                return false;
            }
            using (var client = new TcpClient())
            {
                try
                {
                    return client.ConnectAsync(host, port).Wait(ConnectTimeout) && client.Connected;
                }
                catch (AggregateException)
                {
                    return false;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
