using System.Windows.Forms;
using RalleZa.Types;
using RalleZa;
using System.ServiceProcess;
using Autofac;

internal static class ServiceStartup
{
    private static void Main()
    {
        // The brand configuration is registered before the service starts, so anything the service
        // reads during startup already sees it.
        GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
        ServiceBase.Run(new ServiceBase[] { new MonitorService() });
    }
}
