using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Base of the typed values that fill a notification's parameters (the agent keeps them as JSON
    /// with the type name beside them; the server receives them as data contracts).
    /// </summary>
    [DataContract]
    [KnownType(typeof(ApplicationNotification))]
    [KnownType(typeof(EventLogNotification))]
    [KnownType(typeof(HddSmartNotification))]
    [KnownType(typeof(HighCPUNotification))]
    [KnownType(typeof(LowHDDSpaceNotification))]
    [KnownType(typeof(LowMemoryNotification))]
    [KnownType(typeof(PendingRebootNotification))]
    [KnownType(typeof(PerformanceCounterNotification))]
    [KnownType(typeof(PingNotification))]
    [KnownType(typeof(PortNotification))]
    [KnownType(typeof(ProcessNotification))]
    [KnownType(typeof(SNMPAlertNotification))]
    [KnownType(typeof(ServiceMissedNotification))]
    [KnownType(typeof(ServiceStoppedNotification))]
    [KnownType(typeof(SystemNotification))]
    [KnownType(typeof(UsbDeviceNotification))]
    [KnownType(typeof(UserNotification))]
    [KnownType(typeof(WebsiteNotification))]
    public class NotificationParameters
    {
    }
}
