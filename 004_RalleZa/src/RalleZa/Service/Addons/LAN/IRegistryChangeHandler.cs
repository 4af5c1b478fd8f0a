/*
 * Applies a batch of registry changes passed as a list.
 */
namespace RalleZa.Service.Addons.LAN
{
    using System.Collections.Generic;

    public interface IRegistryChangeHandler
    {
        void ApplyChanges(
            IList<RegistryChange> changes);
    }
}
