/*
 * Builds the runnable items for the given patch policy settings.
 */
namespace RalleZa.Service.Backup.OCI.FileSystem
{
    using System.Collections.Generic;

    using RalleZa.Service.Addons.RemotePortForwarding;

    internal interface IRunnableItemFactory
    {
        /// <summary>
        /// The returned List can be handed to IItemCollection.AddRange.
        /// </summary>
        List<IRunnableItem> GetRunnableItems(
            PatchPolicySettings settings);
    }
}
