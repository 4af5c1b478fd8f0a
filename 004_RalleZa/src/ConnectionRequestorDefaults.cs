/*
 * Per-requestor retry limits. The table starts with a single entry: Websocket, with two retries.
 */
using RalleZa.Service.Configuration.Communication;
using System.Collections.Generic;

public sealed class ConnectionRequestorDefaults {
    public static readonly Dictionary<ConnectionRequestor, int> RetryLimits = new Dictionary<ConnectionRequestor, int> { { ConnectionRequestor.Websocket, 2 } };
}
