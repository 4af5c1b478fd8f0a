/*
 * Returns bkg entries for an installed service with lc options.
 */
namespace RalleZa.Service.Monitoring
{
    using RalleZa.Types;


    internal interface IServiceInfoProvider
    {
        bkg[] GetServiceInfo(
            InstalledService service,
            lc options);
    }
}
