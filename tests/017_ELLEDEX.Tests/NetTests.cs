using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ELLEDEX.Framework.Utils.Net;
using Xunit;

namespace ELLEDEX.Framework.Utils.Tests
{
    public class NetTests
    {
        [Fact]
        public void WakeOnLanSendsTheMagicPacket()
        {
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                listener.Client.ReceiveTimeout = 5000;

                Assert.True(WakeOnLanClient.WakeOverInternet("0011223344AA", "127.0.0.1", port));

                IPEndPoint from = null;
                byte[] packet = listener.Receive(ref from);
                Assert.Equal(1024, packet.Length);
                for (int i = 0; i < 6; i++)
                    Assert.Equal(0xFF, packet[i]);
                for (int j = 0; j < 16; j++)
                    Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0xAA }, new ArraySegment<byte>(packet, 6 + j * 6, 6));
                Assert.Equal(0, packet[102]);

                // Only 12 hex digits are taken: the separated form is refused.
                Assert.False(WakeOnLanClient.WakeOverInternet("00:11:22:33:44:AA", "127.0.0.1", port));
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs one WebUrl check and returns its status code and success flag.
        /// </summary>
        private static Tuple<int, bool> Check(WebUrl url)
        {
            int statusCode = 0;
            bool success = false;
            using (var done = new ManualResetEvent(false))
            {
                url.OnResult += (sender, time, code, ok, ex) => { statusCode = code; success = ok; done.Set(); };
                url.Check();
                Assert.True(done.WaitOne(15000));
            }
            return Tuple.Create(statusCode, success);
        }

        [Fact]
        public void WebUrlReportsStatusOfAnAnsweringSite()
        {
            int port = FreePort();
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            string method = null;
            var serving = new Thread(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext context = server.GetContext();
                    method = context.Request.HttpMethod;
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/up" ? 200 : 404;
                    context.Response.Close();
                }
            });
            serving.Start();
            try
            {
                Assert.Equal(Tuple.Create(200, true), Check(new WebUrl("http://127.0.0.1:" + port + "/up", WebUrl.RequestMethod.GET)));
                Assert.Equal("GET", method);
                // 4xx and 5xx arrive as a protocol error.
                Assert.Equal(Tuple.Create(-1, false), Check(new WebUrl("http://127.0.0.1:" + port + "/gone")));
                Assert.Equal("HEAD", method);
            }
            finally
            {
                serving.Join(5000);
                server.Close();
            }

            // Nothing listens any more: a connection failure.
            Assert.Equal(Tuple.Create(-2, false), Check(new WebUrl("http://127.0.0.1:" + port + "/up")));
        }

        [Fact]
        public void WebUrlGoesThroughTheGivenProxy()
        {
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            int proxyPort = ((IPEndPoint)proxy.LocalEndpoint).Port;
            string requestLine = null;
            var serving = new Thread(() =>
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream);
                    requestLine = reader.ReadLine();
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    stream.Write(answer, 0, answer.Length);
                }
            });
            serving.Start();
            try
            {
                // Loopback targets always bypass a proxy, so the target is a name only the proxy sees.
                var url = new WebUrl("http://webcheck.invalid/page");
                url.SetProxySettings(false, new ProxySettings { Server = "127.0.0.1", Port = proxyPort, Username = "u", Password = "p" });

                Assert.Equal(Tuple.Create(200, true), Check(url));
                Assert.Equal("HEAD http://webcheck.invalid/page HTTP/1.1", requestLine);
            }
            finally
            {
                serving.Join(5000);
                proxy.Stop();
            }
        }
    }
}
