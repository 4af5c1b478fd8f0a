using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// The relay addresses the server names for this agent (GetRelayAddresses, a list separated by
/// commas or semicolons), asked for again once the last answer is 30 minutes old.
/// </summary>
public sealed class RelayAddressCache
{
    private static readonly TimeSpan CacheTime = TimeSpan.FromMinutes(30);
    private string[] _addresses;
    private DateTime _fetchTime;

    public async Task<IEnumerable<string>> GetRelayAddressesAsync()
    {
        if (_addresses == null || _fetchTime.Add(CacheTime) < DateTime.Now)
        {
            string addresses = await Task.Run(() => MonitorService.GetInstance().GetRequestManager2().GetRelayAddresses());
            _addresses = (addresses ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim()).ToArray();
            _fetchTime = DateTime.Now;
        }
        return _addresses;
    }
}
