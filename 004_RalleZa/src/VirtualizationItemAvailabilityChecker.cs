/*
 * Answers whether a virtualization item is online. It looks up the item's enrollment data by
 * identifier, asks the mapper for the runner that matches the stored item type, and returns that
 * runner's result. The bool is nullable so that "unknown" can be told apart from online or
 * offline.
 */
using RalleZa.Common.Logging;
using RalleZa.Types;
using System.Threading;
using System.Threading.Tasks;

internal sealed class VirtualizationItemAvailabilityChecker : IOptionalFlagChecker {
    private readonly IDeviceEnrollmentClient provider;
    private readonly ILogger logger;
    private readonly IVirtualizationItemMapper mapper;

    public VirtualizationItemAvailabilityChecker(IDeviceEnrollmentClient deviceDataProvider, IVirtualizationItemMapper mapper, ILogger logger) {
        this.provider = deviceDataProvider;
        this.mapper = mapper;
        this.logger = logger;
    }

    public async Task<bool?> GetIsOnline(string identifier, CancellationToken token) {
        var deviceData = await provider.GetEnrollmentDataAsync(identifier, token);
        // Without enrollment data, the result is null (unknown) rather than false, and a warning
        // naming the identifier is logged.
        if (deviceData == null) {
            this.logger.LogWarning(StringResolver.GetString(-3864322) + identifier + StringResolver.GetString(-3864337));

            return null;
        }

        // The connector id and identifier passed on are the ones from the enrollment data, not the
        // caller's argument.
        return await RunItemOperation(deviceData.ConnectorId, deviceData.Identifier, deviceData.ItemType, token);
    }

    /// <summary>
    /// The mapper throws NotSupportedException for unmapped item types, which propagates out of
    /// GetIsOnline.
    /// </summary>
    private Task<bool> RunItemOperation(long connectorId, string identifier, VirtualizationItemType itemType, CancellationToken token) {
        // A new runner is resolved on every call, because the mapper constructs one each time.
        var runner = mapper.ResolveManager(itemType);

        return runner.RunDeviceOperationAsync(connectorId, identifier, token);
    }
}
