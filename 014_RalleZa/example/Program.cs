using System;
using System.Linq;
using RalleZa.Discovery.Parsers;

namespace RalleZa.Discovery.Example
{
    /// <summary>
    /// Reads an nmap XML output file and prints each device that is up, with its OS and device class.
    /// Usage: RalleZa.Discovery.Example.exe scan.xml
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: RalleZa.Discovery.Example.exe <nmap -oX file>");
                return 1;
            }

            foreach (var device in new NmapOutputParser().Read(args[0]))
            {
                Console.WriteLine($"{device.IpAddress} {device.HostName}: {device.OsName} ({device.OsAccuracy}%) -> {device.DeviceType}");

                foreach (var service in device.DeviceIpServices.Where(s => s.State == "open"))
                {
                    Console.WriteLine($"  {service.Port}/{service.Protocol} {service.Name} {service.Detail} {service.Version}");
                }
            }

            return 0;
        }
    }
}
