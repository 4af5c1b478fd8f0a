using System;
using ELLEDEX.Framework.Utils;

/// <summary>
/// The agent's shared request limits, one analyzer each, made on first use: the API analyzer
/// counts a kind of request across all callers (at most 30 a minute), the login analyzer counts
/// requests one identity makes (at most 5 a minute). The event log watch uses them for its
/// repeating notifications: the kind as a whole and each notification id.
/// </summary>
internal static class RequestLimiters
{
    private static readonly Lazy<RequestAnalyzer> apiAnalyzer = new Lazy<RequestAnalyzer>(() => new RequestAnalyzer("Api", 60, 30));
    private static readonly Lazy<RequestAnalyzer> loginAnalyzer = new Lazy<RequestAnalyzer>(() => new RequestAnalyzer("Login", 60, 5));

    public static RequestAnalyzer GetApiAnalyzer()
    {
        return apiAnalyzer.Value;
    }

    public static RequestAnalyzer GetLoginAnalyzer()
    {
        return loginAnalyzer.Value;
    }
}
