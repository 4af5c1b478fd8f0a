/*
 * Holds one discovered host: its naming, address and OS-detection fields, per-port services and
 * trace-route hops, plus the DeviceType assigned to it. GetDeviceInfo projects the OS fields into
 * the DeviceInfo that DeviceClassifier consumes.
 */
using System;

namespace RalleZa.Discovery.Types;

public class Device
{
    public string DomainName { get; set; } = string.Empty;

    public string DomainFqdn { get; set; } = string.Empty;

    public string DomainWorkgroup { get; set; } = string.Empty;

    public string HostName { get; set; } = string.Empty;

    public string MacAddress { get; set; } = string.Empty;

    public string IpAddress { get; set; } = string.Empty;

    public string OsName { get; set; } = string.Empty;

    public string NicVendor { get; set; }

    public string OsType { get; set; }

    public string OsVendor { get; set; }

    public string OsFamily { get; set; }

    public string OsGen { get; set; }

    public int OsAccuracy { get; set; }

    public int Uptime { get; set; }

    public DateTime? LastReboot { get; set; }

    public DeviceIPService[] DeviceIpServices { get; set; }

    public string Status { get; set; }

    public DeviceType DeviceType { get; set; }

    public DeviceTraceRoute[] DeviceTraceRoutes { get; set; }

    internal DeviceInfo GetDeviceInfo()
    {
        // When OsVendor is null or empty, NicVendor is used instead, so a device known only by its
        // network-card vendor, such as "Apple", can still hit the vendor rules in
        // DeviceClassifier.
        return new DeviceInfo
        {
            OSType = OsType,
            OSFamily = OsFamily,
            OSGeneration = OsGen,
            OSName = OsName,
            OSVendor = string.IsNullOrEmpty(OsVendor) ? NicVendor : OsVendor
        };
    }
}
