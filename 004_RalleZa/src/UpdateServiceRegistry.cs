/*
 * Adds and removes Windows Update services through one update service manager shared by all
 * instances.
 */
using System;
using WUApiLib;

public sealed class UpdateServiceRegistry
{
	/// <summary>
	/// Lazy creates the manager on first use and reuses it afterwards.
	/// </summary>
	private static readonly Lazy<IUpdateServiceManager2> serviceManager =
		new Lazy<IUpdateServiceManager2>(() =>
			new UpdateServiceManager());

	public void AddService(string serviceId, int flags, string authorizationCabPath) => serviceManager.Value.AddService2(serviceId, flags, authorizationCabPath);

	public void RemoveService(string serviceId) => serviceManager.Value.RemoveService(serviceId);
}
