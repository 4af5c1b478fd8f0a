/*
 * Collects the inputs of one discovery run (networks, SNMP settings, ICMP payload and an optional
 * cancellation token) and derives scan-ready forms of them. Validate should run before the network
 * formatters, since both use Aggregate without a seed, which throws on an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Discovery.Adapters;

namespace RalleZa.Discovery.Types;

public class DiscoveryOptions
{
    /// <summary>
    /// Fixed per instance, so every file name generated from the same options shares this id.
    /// </summary>
    internal readonly Guid OperationId = Guid.NewGuid();

    public List<string> Networks;

    public SNMPConnectionOptions SNMPConnectionOptions;

    public byte[] ICMPPayload;

    public CancellationToken? CancellationToken;

    private List<NetworkAddress> parsedNetworks;

    /// <summary>
    /// Parsed on first access and cached; later edits to Networks are not seen.
    /// </summary>
    internal List<NetworkAddress> ParsedNetworks =>
        parsedNetworks ??= Networks.Select(x => new NetworkAddress(x)).ToList();

    internal string GetNetworksInProbeFormat()
    {
        return ParsedNetworks.Select(n => n.IPRangeInProbeFormat).Aggregate((a, s) => a + ", " + s);
    }

    internal string GetNetworksInNmapFormat(bool cidr)
    {
        return ParsedNetworks.Select(n => n.GetNmapFormat(cidr)).Aggregate((a, s) => a + " " + s);
    }

    internal void Validate()
    {
        if (Networks == null)
        {
            throw new Exception("Discovery options is missing the list of networks to scan.");
        }

        if (Networks.Count == 0)
        {
            throw new Exception("Discovery options has an empty list of networks to scan.");
        }

        // Runs last and may rewrite the SNMP community in place.
        SNMPConnectionOptions?.Validate();
    }

    internal string GenerateFileName(string prefix, string extension)
    {
        // The "N" format gives 32 hex digits without hyphens, so prefix "scan" and extension
        // ".xml" give "scan_", then those digits, then ".xml"; the extension must bring its own
        // dot.
        return
            $"{prefix}_{OperationId:N}{extension}";
    }
}
