using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;
using ELLEDEX.Framework.Utils.Net;
using RalleZa.Types.Extensions;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.Utils;
using Xunit;

namespace RalleZa.Types.Tests
{
    public class AgentDataTests
    {
        [WebServiceBinding(Name = "RD", Namespace = "http://127.0.0.1/rd")]
        public sealed class SoapClient : SoapHttpClientProtocol
        {
        }

        [Fact]
        public void EventLogFilterMatchesSourceTypeAndKeyword()
        {
            // Mono keeps a "local" event log in files; each run writes to its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "evlog" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
            string logName = "Log" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EventLog.CreateEventSource("src" + logName, logName);
            try
            {
                EventLogEntry error, warning;
                using (var log = new EventLog(logName) { Source = "src" + logName })
                {
                    log.WriteEntry("Disk FULL on C:", EventLogEntryType.Error);
                    log.WriteEntry("disk full on D:", EventLogEntryType.Warning);
                    error = log.Entries[0];
                    warning = log.Entries[1];
                }
                var filter = new EventLogFilter
                {
                    SourceIdentifiers = new List<string> { logName.ToUpperInvariant() },
                    EventTypes = new List<EventLogEntryType> { EventLogEntryType.Error },
                    Keywords = new List<string> { "disk full" }
                };

                Assert.True(filter.Matches(logName, error));
                Assert.False(filter.Matches(logName, warning));
                Assert.False(filter.Matches("System", error));
                filter.Keywords = new List<string> { "memory" };
                Assert.False(filter.Matches(logName, error));
                filter.Keywords = null;
                filter.EventTypes = new List<EventLogEntryType>();
                Assert.True(filter.Matches(logName, warning));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AsmxClientsGoThroughTheGivenProxy()
        {
            var proxySettings = new ProxySettings { Server = "127.0.0.1", Port = 3128, Username = "user", Password = "secret" };
            using (var factory = new AsmxConnectionFactory<SoapClient>("http://127.0.0.1:1/rd.asmx", true, proxySettings))
            {
                SoapClient client = factory.GetConnection();
                var proxy = Assert.IsType<WebProxy>(client.Proxy);

                Assert.Equal("http://127.0.0.1:1/rd.asmx", client.Url);
                Assert.Equal(new Uri("http://127.0.0.1:3128/"), proxy.Address);
                Assert.Equal("secret", ((NetworkCredential)proxy.Credentials).Password);
                factory.ReleaseConnection(client);
            }
            using (var factory = new AsmxConnectionFactory<SoapClient>("http://127.0.0.1:1/rd.asmx", false, proxySettings))
            {
                Assert.IsNotType<WebProxy>(factory.GetConnection().Proxy);
            }
        }

        [Fact]
        public void TransferEventsAndCommandTextsAreSeenFromTheServerSide()
        {
            Assert.Equal(FileTransferOperationType.Upload, FileTransferOperationType.Download.ReverseIfDownloadOrUpload());
            Assert.Equal(FileTransferOperationType.Download, FileTransferOperationType.UPLOAD.ReverseIfDownloadOrUpload());
            Assert.Equal(FileTransferOperationType.Move, FileTransferOperationType.Move.ReverseIfDownloadOrUpload());
            Assert.False(FileTransferOperationType.DELETE.IsDownloadOrUpload());

            Assert.Equal("Create snapshot \"vm1/daily\"", VirtualMachineCommand.CreateSnapshot.GetEnumDescription() + "vm1/daily\"");
            Assert.Equal("Copy", FileTransferOperationType.Copy.GetEnumDescription());
        }
    }
}
