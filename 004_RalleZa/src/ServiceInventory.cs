/*
 * Reports each service installed on the local machine as a ServiceStatusInfo with the service's
 * name and current status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;

internal sealed class ServiceInventory : IJuSource
{
  public ServiceInventory()
  {
  }

  public IEnumerable<ServiceStatusInfo> GetJus()
  {
    // GetServices runs as soon as GetJus is called. The projection runs only when the result is
    // enumerated, and again on every enumeration.
    return Enumerable.Select<ServiceController, ServiceStatusInfo>((IEnumerable<ServiceController>) ServiceController.GetServices(), (Func<ServiceController, ServiceStatusInfo>) (serviceController =>
    {
      return new ServiceStatusInfo { ServiceName = serviceController.ServiceName, Status = serviceController.Status };
    }));
  }
}
