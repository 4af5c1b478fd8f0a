/*
 * Holds SNMP connection settings. Validate normalizes them in place and throws for any version
 * other than 1 or 2.
 */
using System;

namespace RalleZa.Discovery.Types;

public class SNMPConnectionOptions
{
    public SNMPVersion Version;

    public string Community;

    public SNMPAuthenticationLevel AuthenticationLevel;

    public string Username;

    public string Password;

    public string PrivacyPassword;

    internal void Validate()
    {
        if (Version == SNMPVersion.Version1 || Version == SNMPVersion.Version2)
        {
            // A blank or null community becomes "public"; otherwise surrounding spaces are
            // trimmed, so " ops " becomes "ops".
            Community = string.IsNullOrWhiteSpace(Community) ? "public" : Community.Trim();
        }
        else
        {
            throw new NotSupportedException("Probe doesn't support SNMP V3.");
        }
    }
}
