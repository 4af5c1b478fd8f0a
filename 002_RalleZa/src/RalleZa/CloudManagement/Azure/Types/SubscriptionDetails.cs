/*
 * Snapshot of a subscription's identity, status, administrator emails, and quota limits alongside
 * current usage, copied field by field from the management API by
 * AzureConnection.GetSubscriptionDetails and cached there.
 */
namespace RalleZa.CloudManagement.Azure.Types
{
	public class SubscriptionDetails
	{
        internal SubscriptionDetails()
        {}

		public string Id { get; internal set; }
		public string Name { get; internal set; }
	    /// <summary>
	    /// Parsed by enum member name from the API's status string; an unknown name throws before
	    /// any instance is returned.
	    /// </summary>
	    public SubscriptionStatus Status { get; internal set; }
	    public string AccountAdminEmail { get; internal set; }
	    public string ServiceAdminEmail { get; internal set; }
	    /// <summary>
	    /// Each Max value pairs with a Current value of the same unit, e.g. MaxHostedServices 6 and
	    /// CurrentHostedServices 4 leave room for 2 more.
	    /// </summary>
	    public int MaxCoreCount { get; internal set; }
	    public int MaxStorageAccounts { get; internal set; }
	    public int MaxHostedServices { get; internal set; }
	    public int CurrentCoreCount { get; internal set; }
	    public int CurrentHostedServices { get; internal set; }
	    public int CurrentStorageAccounts { get; internal set; }

        public override string ToString()
        {
            return string.Format("[SubscriptionDetails]: Id={0}, Name={1}, Status={2}, AccountAdminEmail={3}, ServiceAdminEmail={4}, MaxCoreCount={5}, MaxStorageAccounts={6}, MaxHostedServices={7}, CurrentCoreCount={8}, CurrentHostedServices={9}, CurrentStorageAccounts={10};", Id, Name, Status, AccountAdminEmail, ServiceAdminEmail, MaxCoreCount, MaxStorageAccounts, MaxHostedServices, CurrentCoreCount, CurrentHostedServices, CurrentStorageAccounts);
        }
	}
}
