using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using RalleZa.Discovery.Extensions;
using RalleZa.Discovery.Parsers;
using RalleZa.Discovery.Types;

namespace RalleZa.Discovery.Services;

/// <summary>
/// Runs the probe (nmap) over the networks of a DiscoveryOptions and returns the devices that are
/// up. A quick scan only finds the hosts; a deep scan also guesses their OS, reads their services
/// and traces the route to them.
/// </summary>
public class NetworkScanner
{
    private readonly IPathProvider pathProvider;
    private readonly ILogger logger;

    public NetworkScanner(IPathProvider pathProvider, ILogger logger)
    {
        this.pathProvider = pathProvider;
        this.logger = logger;
    }

    /// <summary>
    /// Throws when the options are not valid or the probe cannot run; a cancelled scan ends the
    /// probe and throws OperationCanceledException. The probe's output file is deleted afterwards.
    /// </summary>
    public List<Device> Scan(DiscoveryOptions options, ScanType scanType)
    {
        options.Validate();

        var outputFile = Path.Combine(Path.GetTempPath(), options.GenerateFileName("discovery", ".xml"));
        var arguments = new StringBuilder();
        arguments.AppendCLIArgument(scanType == ScanType.Deep ? "-O --osscan-guess -sV --traceroute" : "-sn");
        arguments.AppendCLIArgument("-oX").AppendCLIArgument("\"" + outputFile + "\"");
        arguments.AppendCLIArgument(options.GetNetworksInNmapFormat(true));

        logger.Log($"Scanning {options.GetNetworksInProbeFormat()} ({scanType})");

        try
        {
            RunProbe(arguments.ToString(), options);

            var devices = new NmapOutputParser().Read(outputFile);

            try
            {
                MacAddressDiscoveryService.TryToDiscoverMissingMacAddresses(devices);
            }
            catch (Exception ex)
            {
                // The ARP cache is a Windows call; without it the MACs stay those the probe saw.
                logger.Log("MAC address lookup failed: " + ex.Message, true);
            }

            if (options.ICMPPayload != null)
            {
                SendPayload(devices, options.ICMPPayload);
            }

            logger.Log($"Scan of {options.GetNetworksInProbeFormat()} found {devices.Count} device(s)");
            return devices;
        }
        finally
        {
            try
            {
                File.Delete(outputFile);
            }
            catch
            {
            }
        }
    }

    private void RunProbe(string arguments, DiscoveryOptions options)
    {
        var startInfo = new ProcessStartInfo(pathProvider.ProbePath, arguments)
        {
            UseShellExecute = false,
            CreateNoWindow = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };

        using (var process = Process.Start(startInfo))
        {
            var error = process.StandardError.ReadToEndAsync();
            process.StandardOutput.ReadToEndAsync();

            var token = options.CancellationToken ?? System.Threading.CancellationToken.None;
            // The probe is polled so that a cancellation ends it at once.
            while (!process.WaitForExit(200))
            {
                if (token.IsCancellationRequested)
                {
                    process.Kill();
                    process.WaitForExit();
                    token.ThrowIfCancellationRequested();
                }
            }

            if (process.ExitCode != 0)
            {
                throw new Exception($"The probe exited with code {process.ExitCode}: {error.Result.Trim()}");
            }
        }
    }

    /// <summary>
    /// Pings each device with the payload, so that agents listening for it answer the sender.
    /// </summary>
    private void SendPayload(List<Device> devices, byte[] payload)
    {
        foreach (var device in devices.Where(d => !string.IsNullOrEmpty(d.IpAddress)))
        {
            try
            {
                using (var ping = new Ping())
                {
                    ping.Send(device.IpAddress, 1000, payload);
                }
            }
            catch (Exception ex)
            {
                logger.Log($"ICMP request to {device.IpAddress} failed: {ex.Message}", true);
            }
        }
    }
}
