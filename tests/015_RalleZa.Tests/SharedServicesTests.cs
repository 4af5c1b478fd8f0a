using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;
using RalleZa.Client;
using RalleZa.Service.Configuration.Communication;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The services that the agent and the manager share: e-mail, plug-ins and the server calls.
    /// </summary>
    public class SharedServicesTests
    {
        [Fact]
        public void EmailWithAnAttachmentReachesTheSmtpServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task<string> received = Task.Run(() => ReceiveOneMessage(listener));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "log line");
            try
            {
                var sender = new EmailSender("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false, null, null, "agent@example.test", "Agent");
                Assert.Null(sender.Send("admin@example.test", "Admin", "Files of host", "see attachment", null, new[] { file }));

                string data = received.Result;
                Assert.Contains("RCPT TO:<admin@example.test>", data);
                Assert.Contains("Subject: Files of host", data);
                Assert.Contains(Path.GetFileName(file), data);
            }
            finally
            {
                listener.Stop();
                File.Delete(file);
            }

            Assert.NotNull(new EmailSender("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false, null, null, "agent@example.test", "Agent", 5, 1)
                .Send("admin@example.test", "Admin", "unsent", "no server listens"));
        }

        /// <summary>A one-message SMTP server; returns all that the client sent.</summary>
        private static string ReceiveOneMessage(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                var all = new StringBuilder();
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    all.AppendLine(line);
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        while ((line = reader.ReadLine()) != "." && line != null)
                        {
                            all.AppendLine(line);
                        }
                        writer.WriteLine("250 queued");
                    }
                    else if (line.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                    {
                        writer.WriteLine("250 ok");
                    }
                }
                return all.ToString();
            }
        }

        [Fact]
        public void PluginsOfAFileAreFoundValidatedAndLoaded()
        {
            string file = typeof(SamplePlugin).Assembly.Location;

            var found = Assert.Single(PluginLoader.LoadFromFile(file));
            Assert.Equal(typeof(SamplePlugin).FullName, found.ClassName);
            Assert.Equal("Sample", found.Name);
            Assert.True(found.Validated);

            Assert.IsType<SamplePlugin>(PluginLoader.LoadPlugin(found));
            Assert.ThrowsAny<Exception>(() => PluginLoader.ValidatePlugin(new RalleZa.Types.PluginInfo { FileName = file, ClassName = "Missing.Plugin" }));
        }

        public class SamplePlugin : ClientPlugin
        {
            public override string GetPluginName() => "Sample";
        }

        [Fact]
        public void ServerCallsGoToTheSetServerWithTheCurrentToken()
        {
            Assert.Equal("http://127.0.0.1:8080", ServerUrlFactory.BuildCustomUrl("127.0.0.1:8080/", false));
            Assert.Equal("https://127.0.0.1:8443", ServerUrlFactory.BuildCustomUrl("127.0.0.1:8443", true));
            Assert.Equal("http://127.0.0.1:8080/base", ServerUrlFactory.BuildCustomUrl("http://127.0.0.1:8080/base", true));

            string token = null;
            var handler = new AuthenticationHeaderHandler(() => token);
            Message message = Message.CreateMessage(MessageVersion.Soap11, "urn:call");
            handler.BeforeSendRequest(ref message, null);
            Assert.False(message.Properties.ContainsKey(HttpRequestMessageProperty.Name));

            token = "header.claims.signature";
            handler.BeforeSendRequest(ref message, null);
            var http = (HttpRequestMessageProperty)message.Properties[HttpRequestMessageProperty.Name];
            Assert.Equal("Bearer header.claims.signature", http.Headers["Authorization"]);
        }
    }
}
