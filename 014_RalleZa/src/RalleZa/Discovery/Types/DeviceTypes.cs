/*
 * Enumerations used by discovery code: device categories and subtypes, SNMP version and
 * authentication settings, and scan depth.
 */
using System;

namespace RalleZa.Discovery.Types
{
    /// <summary>
    /// Each category is a multiple of 1000, and its subtypes follow it, so integer division by 1000
    /// groups them: 2003 / 1000 = 2, which is the Mobile block.
    /// </summary>
    public enum DeviceType
    {
        Unknown = 0,
        Computer = 1000,
        Computer_Linux = 1001,
        Computer_Mac = 1002,
        Computer_Solaris = 1003,
        Computer_UNIX = 1004,
        Computer_Windows = 1005,
        Computer_Other = 1006,
        Mobile = 2000,
        Mobile_Android = 2001,
        Mobile_RIM = 2002,
        Mobile_iOS = 2003,
        Mobile_Symbian = 2004,
        Mobile_Windows = 2005,
        Mobile_Other = 2006,
        Network = 3000,
        Network_Firewall = 3001,
        Network_Router = 3002,
        Network_Switch = 3003,
        Network_Other = 3004,
        Power = 4000,
        Printer = 5000,
        Printer_AllInOne = 5001,
        Printer_Copier = 5002,
        Printer_FAX = 5003,
        Printer_Other = 5004,
        Unclassified = 6000,
        VirtualServer = 7000,
        VirtualServer_VMWare = 7001,
        VirtualServer_HyperV = 7002,
        VirtualServer_OracleVM = 7003,
        VirtualServer_Other = 7004
    }

    /// <summary>
    /// AuthenticationAndPrivacy equals Authentication | Privacy (1 | 2 = 3), so HasFlag checks for
    /// either bit succeed on it.
    /// </summary>
    [Flags]
    public enum SNMPAuthenticationLevel
    {
        None = 0,
        Authentication = 1,
        Privacy = 2,
        AuthenticationAndPrivacy = 3
    }

    /// <summary>
    /// No member here is zero, so default(SNMPAuthenticationType) is not a named value; SNMPVersion
    /// and ScanType below are the same.
    /// </summary>
    public enum SNMPAuthenticationType
    {
        MD5 = 1,
        SHA1 = 2
    }

    public enum SNMPVersion
    {
        Version1 = 1,
        Version2 = 2,
        Version3 = 3
    }

    public enum ScanType
    {
        Quick = 0x1,
        Deep = 0x2
    }
}
