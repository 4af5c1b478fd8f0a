/*
 * Immutable record pairing a service name with its ServiceController status.
 */
using System.ServiceProcess;

internal sealed record ServiceStatusInfo
{
    public string ServiceName { get; init; }

    public ServiceControllerStatus Status { get; init; }
}
