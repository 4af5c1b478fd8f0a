using System;
using System.Collections.Generic;
using RalleZa.Types.Exceptions;

/// <summary>
/// Checks a decoded token: the signature it carries must be the one computed from its text
/// (<see cref="AgentException"/> with the expected and received values), and the clock must stand
/// before its "exp" time (<see cref="ExpiredException"/>) and at or after its "nbf" time, both in
/// Unix seconds.
/// </summary>
public class UnixTimeConverter : IAlgorithmProvider
{
    private readonly IConfig serializer;

    private readonly ResponseBuffer clock;

    public UnixTimeConverter(IConfig serializer, ResponseBuffer clock)
    {
        this.serializer = serializer;
        this.clock = clock;
    }

    public void WriteEntry(string payloadJson, string decodedCrypto, string decodedSignature)
    {
        if (decodedCrypto != decodedSignature)
        {
            AgentException exception = new AgentException("Invalid signature");
            exception.GetValue(decodedCrypto);
            exception.SetDetail(decodedSignature);
            throw exception;
        }
        Dictionary<string, object> payload = serializer.Deserialize<Dictionary<string, object>>(payloadJson);
        long now = TokenBase.ToUnixTime(clock.GetUtcNow());
        object value;
        if (payload.TryGetValue("exp", out value) && now >= ToSeconds(value, "exp"))
        {
            throw new ExpiredException("Token has expired.");
        }
        if (payload.TryGetValue("nbf", out value) && now < ToSeconds(value, "nbf"))
        {
            throw new AgentException("Token is not yet valid.");
        }
    }

    private static double ToSeconds(object value, string claim)
    {
        try
        {
            return Convert.ToDouble(value);
        }
        catch (Exception)
        {
            throw new AgentException("Claim '" + claim + "' must be a number.");
        }
    }
}
