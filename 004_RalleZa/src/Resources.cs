/// <summary>
/// The agent's own texts: the log and event log lines of its notification manager and service.
/// </summary>
internal static partial class Resources
{
    internal static string NOTIR_BLK_NTFC_SKP => " skipped: notifications are blocked.";
    internal static string NOTIR_CAN_NTFC_SRV_FWRD => "No check of whether notifications are suppressed is set.";
    internal static string NOTIR_CLS_SRV => "Closing the notification manager and its channels.";
    internal static string NOTIR_FOR => " for ";
    internal static string NOTIR_IS_CNSM_WHO_RPTS_NTFC_NO_IDT => "No identifier to look up a repeat block.";
    internal static string NOTIR_NO_ERR_LOG => "No error log is set.";
    internal static string NOTIR_NO_MSG => "Empty event log message.";
    internal static string NOTIR_NO_NTFC_ERR_LG => "No exception to log.";
    internal static string NOTIR_NTFC_ADD_NO_CNSM => "Notification not sent: no channels.";
    internal static string NOTIR_NTFC_FAILED => " (a channel failed)";
    internal static string NOTIR_NTFC_IGNR => "Notification ";
    internal static string NOTIR_NTFC_MNGR_NO_CFN => "The notification manager has no event log.";
    internal static string NOTIR_NTFC_PASSED => "Notification passed to the channels";
    internal static string NOTIR_NTFC_REPEAT => "Repeated notification ";
    internal static string NOTIR_NULL_IDT => "No identifier to block.";
    internal static string NOTIR_NULL_NTFCT => "No notification to add.";
    internal static string NOTIR_SCND_IGNR => " ignored.";
    internal static string NOTIR_ULK_NTFC_NO_IDT => "No identifier to unblock.";
    internal static string NOTIR_WS_NTFC_FRWRD_RCNLY_NO_HSH => "No notification hash to look up.";
    internal static string NTFC_CLNG_DW_SKP => " skipped: the notification manager is closing.";
    internal static string NTFC_MVS => "Notifications";
    internal static string NTFC_VITS_JRN_MTR_SKP => " skipped: notifications are suppressed (maintenance).";
}
