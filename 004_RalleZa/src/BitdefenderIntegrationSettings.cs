using RalleZa.Service;
using RalleZa.Service.Configuration;

/// <summary>
/// The active state is the server-enabled flag in RuntimeSettings, and setting it writes that flag.
/// It is the flag store of the Bitdefender integration toggle (IFlagStore, as ServiceModule
/// registers it) as well as its run state.
/// </summary>
internal sealed class BitdefenderIntegrationFeature : IRunState, IFlagStore
{
	public bool IsActive()
	{
		return RuntimeSettings.BitdefenderNewIntegrationEnabledOnServer;
	}

	public void SetActive(bool enabled)
	{
		RuntimeSettings.BitdefenderNewIntegrationEnabledOnServer = enabled;
	}

	public bool GetFlag()
	{
		return IsActive();
	}

	public void SetFlag(bool value)
	{
		SetActive(value);
	}
}
