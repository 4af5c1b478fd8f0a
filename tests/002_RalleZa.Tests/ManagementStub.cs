using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using RalleZa.CloudManagement.Azure;

namespace RalleZa.CloudManagement.Tests
{
    /// <summary>
    /// Runs stubs/azure-management on 127.0.0.1 (a free port) with the subscriptions given as JSON,
    /// and builds settings that point an AzureConnection at it.
    /// </summary>
    internal sealed class ManagementStub : IDisposable
    {
        public const string SubscriptionId = "11111111-2222-3333-4444-555555555555";
        private static readonly string Dir = Path.Combine(Path.GetDirectoryName(typeof(ManagementStub).Assembly.Location), "azure-management");
        private readonly Process process;
        private readonly string dataFile = Path.GetTempFileName();

        static ManagementStub()
        {
            // The stand-in's certificate is self-signed: trust that one certificate only.
            var stubCertificate = new X509Certificate2(Path.Combine(Dir, "server.pem"));
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                certificate != null && certificate.GetCertHashString() == stubCertificate.GetCertHashString();
        }

        public ManagementStub(string json = null)
        {
            File.WriteAllText(dataFile, json ?? File.ReadAllText(Path.Combine(Dir, "data.json")));
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Dir, "azure_management_stub.py")}\" --data \"{dataFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // The request log on stderr is not needed here.
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            string line = process.StandardOutput.ReadLine() ?? throw new InvalidOperationException("the stand-in did not start");
            Url = "https://127.0.0.1:" + line.Substring("listening on ".Length);
        }

        public string Url { get; }

        public AzureSettings Settings(string password = "test")
        {
            var settings = new AzureSettings { Name = "test", SubscriptionID = SubscriptionId, ServiceUrl = Url };
            settings.SetClientCertificateFromBytes(File.ReadAllBytes(Path.Combine(Dir, "client.pfx")), password);
            return settings;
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
