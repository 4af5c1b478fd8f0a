using System;

namespace RalleZa.Types.Discovery
{
    /// <summary>
    /// The state of a discovery probe. Deploying is added to the scan state while agents are being
    /// installed, so the values are flags; None means the probe has no state to report yet.
    /// </summary>
    [Flags]
    public enum DiscoveryStatus
    {
        None = 0,
        Idle = 1,
        Discovering = 2,
        Deploying = 4,
    }
}
