/*
 * Picks the server address. With token authentication it is the decoded token's server, or null
 * when that is blank. Otherwise it is the custom address when a custom server is enabled, else
 * null. Token settings take precedence over the custom server.
 */
using RalleZa.Common.Types;
using RalleZa.Service.Configuration;

public static class ServerAddressResolver
{
    public static string GetServerAddress()
    {
        if (RuntimeSettings.UseAuthenticationToken)
        {
            AgentGroupJWT token = RuntimeSettings.DecodedToken;
            if (string.IsNullOrWhiteSpace(token.Server))
            {
                return null;
            }
            return token.Server;
        }

        if (RuntimeSettings.UseCustomServer)
        {
            return RuntimeSettings.CustomServerAddress;
        }

        return null;
    }
}
