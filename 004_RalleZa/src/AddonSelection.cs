/*
 * Holds one installed service and the policies that restart it. The constructor keeps only
 * restart-service policies, and the filter methods narrow that array in place and return the same
 * object so calls can be chained. HasAddons reports whether any policy is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Common.Extensions.Legacy;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;

internal sealed class AddonSelection
{
	private InstalledService service;

	private ServiceEventPolicy[] addons;

	public AddonSelection(InstalledService installedService, ServiceEventPolicy[] policies)
	{
		SetService(installedService);
		// Only policies whose action is restarting the service are kept from the start.
		SetAddons(policies.Where((ServiceEventPolicy policy) => policy.Action == ServiceEventAction.RESTART_SERVICE).ToArray());
	}

	public InstalledService GetService()
	{
		return service;
	}

	private void SetService(InstalledService value)
	{
		service = value;
	}

	public ServiceEventPolicy[] GetAddons()
	{
		return addons;
	}

	private void SetAddons(ServiceEventPolicy[] value)
	{
		addons = value;
	}

	public bool HasAddons()
	{
		return GetAddons().Length != 0;
	}

	public AddonSelection FilterByProfiles(IEnumerable<int> profileIds, double threshold)
	{
		double maxOrdinal = threshold;
		HashSet<int> profiles = profileIds.ToHashSet();
		// Keeps policies whose profile id is in the set and whose ordinal is at most the
		// threshold. For example, with threshold 2.0 and ordinals 1, 2 and 3 for listed profiles,
		// the first two stay.
		SetAddons(GetAddons().Where((ServiceEventPolicy policy) => profiles.Contains(policy.Metadata.ProfileId) && policy.Ordinal <= maxOrdinal).ToArray());
		return this;
	}

	public AddonSelection FilterByEventAction()
	{
		// Applies the same action filter as the constructor to the current array.
		SetAddons(GetAddons().Where((ServiceEventPolicy policy) => policy.Action == ServiceEventAction.RESTART_SERVICE).ToArray());
		return this;
	}
}
