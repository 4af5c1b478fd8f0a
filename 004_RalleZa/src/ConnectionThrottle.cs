using System.Collections.Generic;
using System.Linq;

using RalleZa.Service.Configuration.Communication;

/// <summary>
/// This class defines a limit for the number of connections
/// in according to connection requestor.
/// </summary>
internal sealed class ConnectionThrottle
{
    #region Private Fields

    private readonly Dictionary<ConnectionRequestor, int> m_connectionCounts;
    private readonly object m_sync = new object();

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectionThrottle"/> class.
    /// </summary>
    public ConnectionThrottle()
    {
        m_connectionCounts = BuildDictionary();
    }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Blocks until the requester is below its own limit and the total across all requesters is
    /// below 3000, then takes a slot.
    /// </summary>
    public void AcquireSlot(ConnectionRequestor requestor)
    {
        lock (m_sync)
        {
            // Checked in a loop because PulseAll wakes every waiter and another thread may take
            // the freed slot first. A requestor with no limit of its own is held only by the total.
            while ((ConnectionRequestorDefaults.RetryLimits.TryGetValue(requestor, out int limit) && m_connectionCounts[requestor] >= limit) || m_connectionCounts.Sum(pair => pair.Value) >= 3000)
            {
                System.Threading.Monitor.Wait(m_sync);
            }

            m_connectionCounts[requestor]++;
        }
    }

    /// <summary>
    /// Each call must pair with an earlier AcquireSlot for the same requester, otherwise the count
    /// drops below zero.
    /// </summary>
    public void ReleaseSlot(ConnectionRequestor requestor)
    {
        lock (m_sync)
        {
            m_connectionCounts[requestor]--;

            // All waiters are woken because a freed slot can unblock requesters of any kind
            // through the shared total.
            System.Threading.Monitor.PulseAll(m_sync);
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Builds the dictionary.
    /// </summary>
    /// <returns>The dictionary.</returns>
    private Dictionary<ConnectionRequestor, int> BuildDictionary()
    {
        // Every enum value starts at zero, so the indexer never meets a missing key.
        return System.Enum.GetValues(typeof(ConnectionRequestor))
            .OfType<ConnectionRequestor>()
            .ToDictionary(requestor => requestor, requestor => new int());
    }

    #endregion
}
