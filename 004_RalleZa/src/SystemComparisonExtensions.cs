/*
 * Field-by-field equality checks for system registrations, their network devices, computer
 * information and organization structure. MatchesSystemRegistration decodes each side's serialized
 * device list, then hands off to the list, device and computer comparers. Every comparer first
 * counts the same reference, including two nulls, as a match and a single null as a mismatch. The
 * strict flag only tightens the computer comparison. Uptime fields are compared by ordering rather
 * than by equality.
 */
using System;
using Google.Protobuf;
using RalleZa.Types;
using RalleZa.Types.NetworkMonitoring;
using OrganizationStructure = RalleZa.Types.OrganizationStructure;

public static class SystemComparisonExtensions
{
    public static bool MatchesSystemRegistration(this SystemRegistration current, SystemRegistration other, bool strict)
    {
        if (ReferenceEquals(current, other))
        {
            return true;
        }
        if (ReferenceEquals(current, null) || ReferenceEquals(other, null))
        {
            return false;
        }

        // Device registrations are held as protobuf bytes, so each side is parsed into a new list.
        // A null field leaves its list null, and two null lists still match through the reference
        // check in MatchesNetworkDeviceList.
        NetworkDeviceInformationList currentDevices = null;
        if (current.NetworkDeviceRegistrations != null)
        {
            currentDevices = new NetworkDeviceInformationList();
            currentDevices.MergeFrom(new CodedInputStream(current.NetworkDeviceRegistrations));
        }

        NetworkDeviceInformationList otherDevices = null;
        if (other.NetworkDeviceRegistrations != null)
        {
            otherDevices = new NetworkDeviceInformationList();
            otherDevices.MergeFrom(new CodedInputStream(other.NetworkDeviceRegistrations));
        }

        // All three checks must hold, and && stops at the first mismatch, so a differing
        // identifier skips both nested comparisons.
        return current.SystemIdentifier == other.SystemIdentifier
            && MatchesNetworkDeviceList(currentDevices, otherDevices)
            && MatchesComputerInformation(current.System, other.System, strict);
    }

    public static bool MatchesNetworkDeviceList(this NetworkDeviceInformationList current, NetworkDeviceInformationList other)
    {
        if (ReferenceEquals(current, other))
        {
            return true;
        }
        if (ReferenceEquals(current, null) || ReferenceEquals(other, null))
        {
            return false;
        }
        // Devices are compared pairwise by position, so the same devices in a different order do
        // not match.
        if (current.List.Count != other.List.Count)
        {
            return false;
        }
        for (int index = 0; index < current.List.Count; index++)
        {
            if (!MatchesNetworkDevice(current.List[index], other.List[index]))
            {
                return false;
            }
        }
        return true;
    }

    public static bool MatchesNetworkDevice(this NetworkDeviceInformation current, NetworkDeviceInformation other)
    {
        if (ReferenceEquals(current, other))
        {
            return true;
        }
        if (ReferenceEquals(current, null) || ReferenceEquals(other, null))
        {
            return false;
        }
        // Uptime must be strictly greater on current: 501 against 500 matches, but 500 against 500
        // fails.
        return current.Identifier == other.Identifier
            && current.Features == other.Features
            && current.InternalIPAddress == other.InternalIPAddress
            && current.UptimeSeconds > other.UptimeSeconds
            && current.Features == other.Features;
    }

    public static bool MatchesOrganizationStructure(this OrganizationStructure current, OrganizationStructure other)
    {
        if (ReferenceEquals(current, other))
        {
            return true;
        }
        if (ReferenceEquals(current, null) || ReferenceEquals(other, null))
        {
            return false;
        }
        return current.GroupId == other.GroupId
            && current.GroupName == other.GroupName
            && current.OrganizationId == other.OrganizationId
            && current.OrganizationName == other.OrganizationName
            && current.SiteId == other.SiteId
            && current.SiteName == other.SiteName;
    }

    public static bool MatchesComputerInformation(this ComputerInformation current, ComputerInformation other, bool strict)
    {
        if (ReferenceEquals(current, other))
        {
            return true;
        }
        if (ReferenceEquals(other, null) || ReferenceEquals(current, null))
        {
            return false;
        }

        // Text fields are compared ignoring case, except Features, which must match exactly.
        if (!string.Equals(current.Identifier, other.Identifier, StringComparison.OrdinalIgnoreCase)
            || !string.Equals(current.Name, other.Name, StringComparison.OrdinalIgnoreCase)
            || !string.Equals(current.Group, other.Group, StringComparison.OrdinalIgnoreCase)
            || !string.Equals(current.Description, other.Description, StringComparison.OrdinalIgnoreCase)
            || !string.Equals(current.IPAddress, other.IPAddress, StringComparison.OrdinalIgnoreCase)
            || !string.Equals(current.Features, other.Features, StringComparison.Ordinal))
        {
            return false;
        }

        if (current.BootTime != other.BootTime || current.ComputerType != other.ComputerType)
        {
            return false;
        }

        if (current.SubType != other.SubType
            || current.SerialNumber != other.SerialNumber
            || current.IsReadOnly != other.IsReadOnly
            || current.Maintenance != other.Maintenance)
        {
            return false;
        }

        // In strict mode, uptimes within 0.1 second of each other also pass; otherwise current
        // must be strictly ahead. For example, 99.95 against 100 passes only when strict, 101
        // against 100 passes either way, and 100 against 100 fails unless strict.
        bool upTimeMatches = (strict && Math.Abs(current.UpTimeSeconds - other.UpTimeSeconds) < 0.1)
            || current.UpTimeSeconds > other.UpTimeSeconds;
        if (!upTimeMatches)
        {
            return false;
        }

        // UpTime, CPU and Memory are only compared in strict mode; a non-strict call ignores
        // differences in them.
        if (strict && current.UpTime != other.UpTime)
        {
            return false;
        }

        if (current.NotifyWhenOffline != other.NotifyWhenOffline || current.NotifyIPChange != other.NotifyIPChange)
        {
            return false;
        }

        if (strict && current.CPU != other.CPU)
        {
            return false;
        }

        if (strict && current.Memory != other.Memory)
        {
            return false;
        }

        if (current.Users != other.Users
            || current.WoWPort != other.WoWPort
            || current.Maintenance != other.Maintenance
            || current.DiagnosticLogging != other.DiagnosticLogging)
        {
            return false;
        }

        if (current.DiagnosticLoggingExpirationTime != other.DiagnosticLoggingExpirationTime
            || current.ClientVersion != other.ClientVersion
            || current.Features != other.Features
            || current.GroupPolicySerialNumber != other.GroupPolicySerialNumber
            || current.ComputerID != other.ComputerID)
        {
            return false;
        }

        if (current.SubType != other.SubType
            || current.ServerFeatures != other.ServerFeatures
            || current.SystemFieldsHash != other.SystemFieldsHash
            || !MatchesOrganizationStructure(current.OrganizationStructure, other.OrganizationStructure)
            || current.EnrollmentType != other.EnrollmentType
            || current.EnrollmentStatus != other.EnrollmentStatus
            || current.OwnershipName != other.OwnershipName
            || current.LostMode != other.LostMode)
        {
            return false;
        }

        // The management type is the last check and is compared ignoring case.
        return string.Equals(current.ManagementType, other.ManagementType, StringComparison.OrdinalIgnoreCase);
    }
}
