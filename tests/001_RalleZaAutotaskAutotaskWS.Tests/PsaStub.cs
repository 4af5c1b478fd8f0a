using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using RalleZa.Autotask.AutotaskWS;

namespace RalleZa.Autotask.Tests
{
    /// <summary>
    /// Runs stubs/psa-webservice on 127.0.0.1 (free ports) with the data given as JSON, or its
    /// data.json.
    /// </summary>
    internal sealed class PsaStub : IDisposable
    {
        public const string User = "psa-user@example.com";
        public const string Password = "secret";
        private static readonly string Dir = Path.Combine(Path.GetDirectoryName(typeof(PsaStub).Assembly.Location), "psa-webservice");
        private readonly Process process;
        private readonly string dataFile = Path.GetTempFileName();

        static PsaStub()
        {
            // The stand-in's certificate is self-signed: trust that one certificate only.
            var stubCertificate = new X509Certificate2(Path.Combine(Dir, "server.pem"));
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                certificate != null && certificate.GetCertHashString() == stubCertificate.GetCertHashString();
        }

        public PsaStub(Func<string, string> editData = null)
        {
            string json = File.ReadAllText(Path.Combine(Dir, "data.json"));
            File.WriteAllText(dataFile, editData == null ? json : editData(json));
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Dir, "psa_webservice_stub.py")}\" --data \"{dataFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            ZoneUrl = (process.StandardOutput.ReadLine() ?? throw new InvalidOperationException("the stand-in did not start")).Substring("zone ".Length);
            LookupUrl = process.StandardOutput.ReadLine().Substring("lookup ".Length);
        }

        public string ZoneUrl { get; }

        public string LookupUrl { get; }

        public AutotaskManager Manager(string password = Password)
        {
            return new AutotaskManager(null, false) { Url = LookupUrl, Username = User, Password = password, AccountId = "101", QueueId = "8" };
        }

        /// <summary>
        /// The tickets with this title, read back from the stand-in through the SOAP client;
        /// waits up to 20 s for the first one.
        /// </summary>
        public Ticket[] Tickets(string title)
        {
            var cache = new CredentialCache();
            cache.Add(new Uri(ZoneUrl), "Basic", new NetworkCredential(User, Password));
            using (var client = new ATWS { Url = ZoneUrl, Credentials = cache, AutotaskIntegrationsValue = new AutotaskIntegrations { IntegrationCode = "test" } })
            {
                for (int i = 0; ; i++)
                {
                    var response = client.query($"<queryxml><entity>Ticket</entity><query><condition><field>Title</field><op>equals</op><value>{title}</value></condition></query></queryxml>");
                    var tickets = response.EntityResults.OfType<Ticket>().ToArray();
                    if (tickets.Length > 0 || i == 100)
                        return tickets;
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            File.Delete(dataFile);
        }
    }
}
