/*
 * Builds a new network device agent for each configuration, passing in the flag checker and logger
 * given to the constructor.
 */
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Service.Configuration.Networking.Virtualization;
using RalleZa.Types.NetworkMonitoring;

internal sealed class VirtualizationDeviceFactory : IVirtualizationDeviceFactory
{
	private readonly ILogger logger;

	private readonly IOptionalFlagChecker flagChecker;

	public VirtualizationDeviceFactory(IOptionalFlagChecker optionalFlagChecker, ILogger log)
	{
		flagChecker = optionalFlagChecker;
		logger = log;
	}

	public RemoteDeviceBase Create(NetworkDeviceConfigurationForAgent configuration)
	{
		return new NetworkDeviceAgent(configuration, flagChecker, logger);
	}
}
