/*
 * Serves connector details from a cache first, and falls back to the wrapped source when the cache
 * returns null for the given connector ID.
 */
using RalleZa.Types.Integrations.Virtualization;
using System;
using System.Threading;
using System.Threading.Tasks;

internal sealed class ConnectorDetailsLoader : ConnectorSource {
	private readonly ConnectorCache cache;
	private readonly ConnectorSource original;
	public ConnectorDetailsLoader (IConnectorLister wrapping, ConnectorCache cache) {
		this.original = wrapping; 
		this.cache = cache;
	}

	public async Task<ConnectorDetails> GetConnectorDetailsAsync (long connectorId, CancellationToken token) {
		
		var cachedInfo = this.cache.GetConnectorDetails (connectorId);
		// Only a null cache result counts as a miss; the cancellation token is used only by the
		// fallback call.
		if (cachedInfo != null) {
			return cachedInfo;
		}
		return await this.original.GetConnectorDetailsAsync (connectorId, token);
	}
}
