using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Logging;
using RalleZa.Types;

/// <summary>
/// Reports whether a VMware host is online, meaning neither not responding nor disconnected.
/// </summary>
internal sealed class HostOfflineCheck : IDeviceOperationRunner
{
	private readonly IAsyncResultSource<IVMwareClient> clientSource;

	private readonly ILogger logger;

	public HostOfflineCheck(IAsyncResultSource<IVMwareClient> clientSource, ILogger logger)
	{
		this.clientSource = clientSource;
		this.logger = logger;
	}

	public async Task<bool> RunDeviceOperationAsync(long hostId, string identifier, CancellationToken token)
	{
		VMwareHost host = new VMwareHost();
		host.Identifier = identifier;
		// Client fetch failures are outside the try and reach the caller.
		IVMwareClient client = await this.clientSource.FetchAsync(hostId, token);
		try
		{
			VMwareHostDetails details = await client.GetHostDetailsAsync(host, token);
			return details.State != VMwareHostState.NotResponding && details.State != VMwareHostState.Disconnected;
		}
		catch (Exception ex)
		{
			this.logger.LogError(StringResolver.GetString(-3860562) + identifier + StringResolver.GetString(-3864404), ex);
			// A failed details call is logged and counted as not online, as the other checks do.
			return false;
		}
	}
}
