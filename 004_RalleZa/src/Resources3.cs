/// <summary>
/// The texts of the notification summary the notification manager writes to the event log.
/// </summary>
internal static partial class Resources3
{
    /// <summary>The culture the summary's title and body are rendered in.</summary>
    internal static string SYSM_PRP_DS_LGNGL => "en-US";
    internal static string NOTIR_MSG_FM => "From: ";
    internal static string NOTIR_MSG_TIL => "Title: ";
    internal static string NOTIR_MSG_BDY => "Body: ";
    internal static string NOTIR_MSG_SMRY => "Parameters:";
    internal static string NOTIR_MSG_PMTR => ", ";
}
