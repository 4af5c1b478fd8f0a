using System.Collections.Generic;

public abstract partial class TokenRecord
{
    /// <summary>
    /// The claims travel as one JSON text inside the record.
    /// </summary>
    protected string FormatClaims(Dictionary<string, string> claims)
    {
        return CreateSerializer().Serialize(claims);
    }

    protected Dictionary<string, string> ParseClaims(string text)
    {
        return CreateSerializer().Deserialize<Dictionary<string, string>>(text) ?? new Dictionary<string, string>();
    }

    /// <summary>
    /// The decoder of the record; a derived kind may give its own.
    /// </summary>
    protected virtual IRequestChannel CreateWorker()
    {
        return base.GetDecoder();
    }

    protected override IRequestChannel GetDecoder()
    {
        return CreateWorker();
    }
}
