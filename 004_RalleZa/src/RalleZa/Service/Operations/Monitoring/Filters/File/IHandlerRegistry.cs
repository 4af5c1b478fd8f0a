/*
 * Registers and unregisters handlers for patch policy settings.
 */
namespace RalleZa.Service.Operations.Monitoring.Filters.File
{
    internal interface IHandlerRegistry
    {
        void Register(
            PatchPolicySettings settings);

        /// <summary>
        /// Takes the settings, so callers pass the same ones they registered.
        /// </summary>
        void Unregister(
            PatchPolicySettings settings);
    }
}
