/// <summary>
/// Provides descriptions for status codes.
/// </summary>
internal sealed class StatusCodeDescriptions
{
    /// <summary>
    /// Gets the description of a status code.
    /// </summary>
    /// <param name="statusCode">The status code.</param>
    /// <returns>The status description.</returns>
    public static string GetStatusDescription(int statusCode)
    {
        // Each listed code maps to a fixed StringResolver key; the order of the cases has no
        // effect, since a switch on distinct constants matches exactly one label.
        switch (statusCode)
        {
            case -1073741715:
                return StringResolver.GetString(-3867357);
            case -1073741714:
                return StringResolver.GetString(-3870133);
            // This code and the code 1 below use the same resolver key, so both return the same
            // description.
            case -1073741276:
                return StringResolver.GetString(-3869802);
            case -5:
                return StringResolver.GetString(-3870288);
            case -2:
                return StringResolver.GetString(-3870224);
            case -3:
                return StringResolver.GetString(-3870661);
            case -6:
                return StringResolver.GetString(-3870696);
            case -7:
                return StringResolver.GetString(-3870620);
            case -4:
                return StringResolver.GetString(-3870556);
            case -1:
                return StringResolver.GetString(-3870483);
            case 0:
                return StringResolver.GetString(-3870525);
            case 2:
                return StringResolver.GetString(-3869945);
            case 1:
                return StringResolver.GetString(-3869802);
            case 3:
                return StringResolver.GetString(-3870157);
            // Any unlisted code, such as 4 or -8, falls through to this shared fallback key, so
            // the switch itself never throws for an unknown value.
            default:
                return StringResolver.GetString(-3867219);
        }
    }
}
