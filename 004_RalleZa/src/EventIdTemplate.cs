/// <summary>
/// Event ids of the agent's error reports that are no ErrorCode; they start at 1000, above the
/// ErrorCode values, which are event ids too.
/// </summary>
internal enum EventIdTemplate
{
    /// <summary>The agent could not set up its connection to the server (the FIPS proxy failed).</summary>
    ApiConnectionFail = 1000
}
