using RalleZa.Types.Integrations.Virtualization.VMware;

/// <summary>
/// Gives the VMware client of the settings from the session cache, and connects only when the
/// cache holds none, so that handlers reuse one session per connection.
/// </summary>
internal sealed class ConnectionRetryProxy : IVMwareConnectionFactory
{
    private readonly VMwareConnectionFactory connectionFactory;
    private readonly IVMwareClientFactory sessions;

    public ConnectionRetryProxy(VMwareConnectionFactory connectionFactory, IVMwareClientFactory sessions)
    {
        this.connectionFactory = connectionFactory;
        this.sessions = sessions;
    }

    public IVMwareClient CreateVmwareClient(ConnectionSettings settings)
    {
        return sessions.CreateClient(settings, () => connectionFactory.CreateVmwareClient(settings));
    }
}
