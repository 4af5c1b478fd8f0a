/*
 * Maps a device's operating-system strings to a DeviceType by running a fixed chain of rule sets.
 * The constructor lower-cases the five DeviceInfo fields once and turns nulls into empty strings,
 * so every rule can call Contains or compare without null checks. Classify asks the Windows,
 * Linux, Mac/iOS, network and general rule sets in that order and keeps the first non-null answer.
 * Each set returns null when its rules don't decide, and Unclassified is used when none of them
 * decide.
 */
using RalleZa.Discovery.Types;

namespace RalleZa.Discovery.Services;

public class DeviceClassifier
{
    /// <summary>
    /// Lower-cased copies of the DeviceInfo fields; never null after construction, and empty when
    /// the source value was null.
    /// </summary>
    private readonly string OSName;
    private readonly string OSFamily;
    private readonly string OSGeneration;
    private readonly string OSType;
    private readonly string OSVendor;

    public DeviceClassifier(DeviceInfo deviceInfo)
    {
        OSName = deviceInfo.OSName?.ToLower() ?? string.Empty;
        OSFamily = deviceInfo.OSFamily?.ToLower() ?? string.Empty;
        OSGeneration = deviceInfo.OSGeneration?.ToLower() ?? string.Empty;
        OSType = deviceInfo.OSType?.ToLower() ?? string.Empty;
        OSVendor = deviceInfo.OSVendor?.ToLower() ?? string.Empty;
    }

    public DeviceType Classify()
    {
        // Order settles overlaps: a Linux device whose vendor contains "linksys" becomes
        // Network_Router in the Linux rules before the network rules run, and a general-purpose
        // Windows host never reaches the later sets.
        return ClassifyWindowsDevice()
               ?? ClassifyLinuxDevice()
               ?? ClassifyMacDevice()
               ?? ClassifyNetworkDevice()
               ?? ClassifyGeneralDevice() ?? DeviceType.Unclassified;
    }

    private DeviceType? ClassifyWindowsDevice()
    {
        // A Windows name or family alone doesn't decide; if the generation isn't pocket or mobile
        // and the type isn't general purpose, null lets the later sets try.
        if (OSName.Contains("windows") || OSFamily.Contains("windows"))
        {
            if (OSGeneration.Contains("pocket") || OSGeneration.Contains("mobile"))
            {
                return DeviceType.Mobile_Windows;
            }

            if (OSType.Contains("general purpose"))
            {
                return DeviceType.Computer_Windows;
            }
        }

        // The default of DeviceType? is null, which Classify reads as undecided.
        return default;
    }

    private DeviceType? ClassifyLinuxDevice()
    {
        if (OSName.Contains("linux") || OSFamily.Contains("linux") || OSVendor.Contains("linux"))
        {
            // Checked before general purpose, so OSName "linux 2.6" with OSType "wap" yields
            // Network_Router.
            if (OSType.Contains("wap") || OSVendor.Contains("linksys"))
            {
                return DeviceType.Network_Router;
            }

            if (OSType.Contains("general purpose"))
            {
                return DeviceType.Computer_Linux;
            }
        }

        return default;
    }

    private DeviceType? ClassifyMacDevice()
    {
        if (OSName.Contains("mac os x"))
        {
            // Only an OSType of exactly "phone" or "media device" fails this test, so "mac os x"
            // with OSType "", "general purpose" or "storage-misc" gives Computer_Mac. A phone or
            // media device falls through to the iOS rules below.
            if (OSType.Contains("general purpose") ||
                string.IsNullOrEmpty(OSType) || 
                //Seen a mac show as a media device but not sure if this is to be included in the requirement to check
                (OSType != "phone" &&
                OSType != "media device"))
            {
                return DeviceType.Computer_Mac;
            }
        }

        if (OSName.Contains("ios") || OSName.Contains("iphone") || OSName.Contains("mac os x") ||
            OSName.Contains("apple") || OSName.Contains("ipad") || OSFamily.Contains("ios") ||
            OSFamily.Contains("mac os x"))
        {
            // Contains is used here, so an OSType holding "phone" or "media device", or a family
            // holding "iphone os", marks the device as iOS mobile.
            if (OSType.Contains("phone") || OSType.Contains("media device") || OSFamily.Contains("iphone os"))
            {
                return DeviceType.Mobile_iOS;
            }

            if (OSVendor.Contains("apple"))
            {
                // Exact match; an Apple vendor with any other type makes this set return null.
                if (OSType == "general purpose")
                {
                    return DeviceType.Computer_Mac;
                }
            }
            else if (OSVendor.Contains("iphone") || OSVendor.Contains("ipad"))
            {
                return DeviceType.Mobile_iOS;
            }
        }

        return default;
    }

    private DeviceType? ClassifyNetworkDevice()
    {
        if (OSName.Contains("cisco") || OSName.Contains("router") || OSName.Contains("switch") ||
            OSName.Contains("modem") || OSVendor.Contains("cisco") || OSVendor.Contains("meraki") ||
            OSFamily.Contains("embedded"))
        {
            // Network_Router is the result when none of the type checks below match.
            var value = DeviceType.Network_Router;

            // Printer checks come first, so an "hp" substring anywhere in the name or vendor
            // outweighs a router or switch type.
            if (OSName.Contains("printer") || OSName.Contains("hp") || OSName.Contains("laserjet") ||
                OSVendor.Contains("hp") || OSVendor.Contains("hewlett-packard company") || OSType.Contains("printer"))
            {
                value = DeviceType.Printer;
            }
            else if (OSType.Contains("wap") || OSType.Contains("router"))
            {
                value = DeviceType.Network_Router;
            }
            else if (OSType.Contains("switch"))
            {
                value = DeviceType.Network_Switch;
            }
            else if (OSType.Contains("voip adapter") || OSType.Contains("specialized"))
            {
                value = DeviceType.Network_Other;
            }
            else if (OSType.Contains("webcam"))
            {
                // Unknown is still a decided result, so Classify does not consult the general
                // rules for webcams.
                value = DeviceType.Unknown;
            }

            return value;
        }

        return default;
    }

    private DeviceType? ClassifyGeneralDevice()
    {
        // Exact matches on the whole family, not Contains; "" means the family was null or empty.
        switch (OSFamily)
        {
            case "esx server":
            case "freebsd":
            case "freenas":
                if (OSName.Contains("vmware"))
                {
                    return DeviceType.VirtualServer_VMWare;
                }

                return DeviceType.Computer_UNIX;
            case "":
                if (OSType.Contains("blackberry"))
                {
                    return DeviceType.Mobile_Other;
                }

                if (OSType.Contains("android"))
                {
                    return DeviceType.Mobile_Android;
                }

                break;
        }

        // Substring test, so a vendor of "hewlett-packard company" lands here before the exact
        // vendor switch.
        if (OSVendor.Contains("hewlett"))
        {
            return DeviceType.Printer_Other;
        }

        // Exact vendor names only. When the DeviceInfo comes from Device.GetDeviceInfo, the vendor
        // may be the NIC vendor. Anything else returns null, and Classify then falls back to
        // Unclassified.
        switch (OSVendor)
        {
            case "vmware":
                return DeviceType.VirtualServer_VMWare;
            case "motorola mobility":
                return DeviceType.Mobile_Android;
            case "apple":
                return DeviceType.Mobile_iOS;
            case "htc":
                return DeviceType.Mobile;
            default:
                return default;
        }
    }
}
