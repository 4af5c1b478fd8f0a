using System.Collections.Generic;

/// <summary>
/// What an agent's registration token (a JWT) says about where it registers: the server that
/// issued it (its "iss" claim, empty for the default server) and the account it belongs to (its
/// "sub" claim). With a key the token's signature is checked; without one it is only read.
/// </summary>
public sealed class ClientRegistration
{
    private readonly IDictionary<string, object> claims;

    public ClientRegistration(string token, string key)
    {
        claims = (IDictionary<string, object>)(key == null ? JwtHelper.DecodeToObject(token, new byte[0], false) : JwtHelper.DecodeToObject(token, key, true));
    }

    /// <summary>The address of the server that issued the token.</summary>
    public string GetContactEmail()
    {
        return Claim("iss");
    }

    /// <summary>The account the token belongs to.</summary>
    public string GetContactPhone()
    {
        return Claim("sub");
    }

    private string Claim(string name)
    {
        object value;
        return claims.TryGetValue(name, out value) ? value as string : null;
    }
}
