using RalleZa.Service.Configuration;

/// <summary>
/// The active state is the server-enabled flag in RuntimeSettings, and setting it writes that flag.
/// </summary>
internal sealed class BitdefenderIntegrationSettings : IRunState
{
	public bool IsActive()
	{
		return RuntimeSettings.BitdefenderNewIntegrationEnabledOnServer;
	}

	public void SetActive(bool enabled)
	{
		RuntimeSettings.BitdefenderNewIntegrationEnabledOnServer = enabled;
	}
}
