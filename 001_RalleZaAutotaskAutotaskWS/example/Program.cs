using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace RalleZa.Autotask.Example
{
    /// <summary>
    /// Prints the active PSA accounts and the ticket queues, then creates a test ticket if an
    /// account and a queue are given.
    /// Usage: RalleZa.Autotask.Example.exe URL USER PASSWORD [TRUSTED-SERVER.pem] [ACCOUNT-ID QUEUE-ID]
    /// URL: the web service's zone lookup address; TRUSTED-SERVER.pem: a self-signed server
    /// certificate to accept (the stand-in's).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: RalleZa.Autotask.Example.exe URL USER PASSWORD [TRUSTED-SERVER.pem] [ACCOUNT-ID QUEUE-ID]");
                return 1;
            }

            var rest = args.Skip(3).ToList();
            if (rest.Count % 2 == 1)
            {
                var trusted = new X509Certificate2(rest[0]).GetCertHashString();
                ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, errors) =>
                    errors == System.Net.Security.SslPolicyErrors.None || certificate.GetCertHashString() == trusted;
                rest.RemoveAt(0);
            }

            var manager = new AutotaskManager(null, false) { Url = args[0], Username = args[1], Password = args[2] };

            foreach (var account in manager.GetAccounts())
            {
                Console.WriteLine($"account {account.Id}: {account.Name}");
            }

            foreach (var queue in manager.GetQueues())
            {
                Console.WriteLine($"queue {queue.Value}: {queue.Label}");
            }

            if (rest.Count == 2)
            {
                manager.AccountId = rest[0];
                manager.QueueId = rest[1];
                manager.TestCreateTicket();
                Console.WriteLine($"test ticket created at {manager.Url}");
            }

            return 0;
        }
    }
}
