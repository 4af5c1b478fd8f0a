/*
 * Subscription summary returned and cached by AzureConnection.GetOverview; if listing the VMs
 * fails, IsError is set with the message and the VM count is left unset.
 */
using System.Globalization;

namespace RalleZa.CloudManagement.Azure.Types
{
	public class Overview
	{
        internal Overview()
        {}

		public string SubscriptionId { get; internal set; }

        public bool IsError { get; internal set; }
		public string ErrorDescription { get; internal set; }

        /// <summary>
        /// Null means the count could not be obtained; ToString then prints -missing-.
        /// </summary>
        public int? VirtualMachines { get; internal set; }

        public override string ToString()
        {
            return string.Format("[Overview]: SubscriptionId={0}, IsError={1}, ErrorDescription={2}, VirtualMachines={3};", SubscriptionId, IsError ? "Yes" : "No", string.IsNullOrEmpty(ErrorDescription) ? "-empty-" : ErrorDescription, VirtualMachines.HasValue ? VirtualMachines.Value.ToString(CultureInfo.InvariantCulture) : "-missing-");
        }

	}
}
