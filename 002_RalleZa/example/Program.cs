using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using RalleZa.CloudManagement.Azure;
using RalleZa.CloudManagement.Azure.Types;

namespace RalleZa.CloudManagement.Example
{
    /// <summary>
    /// Prints a subscription and its virtual machines, then runs a command on one machine if asked.
    /// Usage: RalleZa.CloudManagement.Example.exe URL SUBSCRIPTION-ID CERTIFICATE.pfx PASSWORD [TRUSTED-SERVER.pem] [COMMAND VM]
    /// TRUSTED-SERVER.pem: a self-signed server certificate to accept (the stand-in's);
    /// COMMAND: START, SHUTDOWN, RESTART or DELETE.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: RalleZa.CloudManagement.Example.exe URL SUBSCRIPTION-ID CERTIFICATE.pfx PASSWORD [TRUSTED-SERVER.pem] [COMMAND VM]");
                return 1;
            }

            var rest = args.Skip(4).ToList();
            if (rest.Count % 2 == 1)
            {
                var trusted = new X509Certificate2(rest[0]).GetCertHashString();
                ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, errors) =>
                    errors == System.Net.Security.SslPolicyErrors.None || certificate.GetCertHashString() == trusted;
                rest.RemoveAt(0);
            }

            var settings = new AzureSettings { Name = args[1], SubscriptionID = args[1], ServiceUrl = args[0] };
            settings.SetClientCertificateFromBytes(File.ReadAllBytes(args[2]), args[3]);
            var connection = new AzureConnection(settings);

            Console.WriteLine(connection.GetSubscriptionDetails());
            foreach (var vm in connection.ListVirtualMachineInstances().Instances)
            {
                Console.WriteLine(connection.GetVirtualMachineInstanceDetails(vm.Name));
            }

            if (rest.Count == 2)
            {
                var command = (VirtualMachineInstanceCommand)Enum.Parse(typeof(VirtualMachineInstanceCommand), rest[0], true);
                connection.ExecuteVirtualMachineCommand(command, rest[1]);
                Console.WriteLine($"{command} sent to {rest[1]}");
            }

            return 0;
        }
    }
}
