using RalleZa.Common.Types;
using RalleZa.Service.Configuration;

public static class ServerAddressResolver
{
	public static string GetServerAddress ()
	{
		//The service url may be the token if used, or else the CS.

		if (RuntimeSettings.UseAuthenticationToken) {
			AgentGroupJWT jWt = RuntimeSettings.DecodedToken;
			if (string.IsNullOrWhiteSpace (jWt.Server)) {
				return null;
			}
			return jWt.Server;
		}

		if (RuntimeSettings.UseCustomServer) {
			return RuntimeSettings.CustomServerAddress;
		}

		return null;
	}
}
