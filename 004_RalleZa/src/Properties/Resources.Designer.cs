using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

/// <summary>
/// A strongly-typed resource class, for looking up the agent's localized strings.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal static class Resources
{
    private static ResourceManager resourceManager;

    internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("PCMonitorSrv.Properties.Resources", typeof(Resources).Assembly));

    internal static CultureInfo Culture { get; set; }

    internal static string InstallTaskStatusNullError => ResourceManager.GetString(nameof(InstallTaskStatusNullError), Culture);

    internal static string LogTypeZendeskNotification => ResourceManager.GetString(nameof(LogTypeZendeskNotification), Culture);

    internal static string MessageSrv_IsServiceRunning_Name_ => ResourceManager.GetString(nameof(MessageSrv_IsServiceRunning_Name_), Culture);

    internal static string MessageSrv_IsServiceRunning_Service_ => ResourceManager.GetString(nameof(MessageSrv_IsServiceRunning_Service_), Culture);

    internal static string MessageSrv_IsServiceRunning_Services_detected => ResourceManager.GetString(nameof(MessageSrv_IsServiceRunning_Services_detected), Culture);

    internal static string MessageSrv_IsServiceRunning__is_not_running__ => ResourceManager.GetString(nameof(MessageSrv_IsServiceRunning__is_not_running__), Culture);

    internal static string MessageSrv_IsServiceRunning_services_detected__sending_notification__ => ResourceManager.GetString(nameof(MessageSrv_IsServiceRunning_services_detected__sending_notification__), Culture);

    internal static string MessageSrv_PC_Monitor__Service => ResourceManager.GetString(nameof(MessageSrv_PC_Monitor__Service), Culture);

    internal static string MessageSrv_Trace_ => ResourceManager.GetString(nameof(MessageSrv_Trace_), Culture);

    internal static string MessageSrv_Trace_Exception => ResourceManager.GetString(nameof(MessageSrv_Trace_Exception), Culture);

    internal static string NOTIR_BLK_NTFC_SKP => ResourceManager.GetString(nameof(NOTIR_BLK_NTFC_SKP), Culture);

    internal static string NOTIR_CAN_NTFC_SRV_FWRD => ResourceManager.GetString(nameof(NOTIR_CAN_NTFC_SRV_FWRD), Culture);

    internal static string NOTIR_CLS_SRV => ResourceManager.GetString(nameof(NOTIR_CLS_SRV), Culture);

    internal static string NOTIR_FOR => ResourceManager.GetString(nameof(NOTIR_FOR), Culture);

    internal static string NOTIR_IS_CNSM_WHO_RPTS_NTFC_NO_IDT => ResourceManager.GetString(nameof(NOTIR_IS_CNSM_WHO_RPTS_NTFC_NO_IDT), Culture);

    internal static string NOTIR_NO_ERR_LOG => ResourceManager.GetString(nameof(NOTIR_NO_ERR_LOG), Culture);

    internal static string NOTIR_NO_MSG => ResourceManager.GetString(nameof(NOTIR_NO_MSG), Culture);

    internal static string NOTIR_NO_NTFC_ERR_LG => ResourceManager.GetString(nameof(NOTIR_NO_NTFC_ERR_LG), Culture);

    internal static string NOTIR_NTFC_ADD_NO_CNSM => ResourceManager.GetString(nameof(NOTIR_NTFC_ADD_NO_CNSM), Culture);

    internal static string NOTIR_NTFC_FAILED => ResourceManager.GetString(nameof(NOTIR_NTFC_FAILED), Culture);

    internal static string NOTIR_NTFC_IGNR => ResourceManager.GetString(nameof(NOTIR_NTFC_IGNR), Culture);

    internal static string NOTIR_NTFC_MNGR_NO_CFN => ResourceManager.GetString(nameof(NOTIR_NTFC_MNGR_NO_CFN), Culture);

    internal static string NOTIR_NTFC_PASSED => ResourceManager.GetString(nameof(NOTIR_NTFC_PASSED), Culture);

    internal static string NOTIR_NTFC_REPEAT => ResourceManager.GetString(nameof(NOTIR_NTFC_REPEAT), Culture);

    internal static string NOTIR_NULL_IDT => ResourceManager.GetString(nameof(NOTIR_NULL_IDT), Culture);

    internal static string NOTIR_NULL_NTFCT => ResourceManager.GetString(nameof(NOTIR_NULL_NTFCT), Culture);

    internal static string NOTIR_SCND_IGNR => ResourceManager.GetString(nameof(NOTIR_SCND_IGNR), Culture);

    internal static string NOTIR_ULK_NTFC_NO_IDT => ResourceManager.GetString(nameof(NOTIR_ULK_NTFC_NO_IDT), Culture);

    internal static string NOTIR_WS_NTFC_FRWRD_RCNLY_NO_HSH => ResourceManager.GetString(nameof(NOTIR_WS_NTFC_FRWRD_RCNLY_NO_HSH), Culture);

    internal static string NTFC_CLNG_DW_SKP => ResourceManager.GetString(nameof(NTFC_CLNG_DW_SKP), Culture);

    internal static string NTFC_MVS => ResourceManager.GetString(nameof(NTFC_MVS), Culture);

    internal static string NTFC_VITS_JRN_MTR_SKP => ResourceManager.GetString(nameof(NTFC_VITS_JRN_MTR_SKP), Culture);

    internal static string StartSessionUsingCertificate => ResourceManager.GetString(nameof(StartSessionUsingCertificate), Culture);

    internal static string StringFormat_ObjectId_ObjectName => ResourceManager.GetString(nameof(StringFormat_ObjectId_ObjectName), Culture);

    internal static string Tools => ResourceManager.GetString(nameof(Tools), Culture);

    internal static string Trace__Request_was_not_processed => ResourceManager.GetString(nameof(Trace__Request_was_not_processed), Culture);

    internal static string TrySendNotifications_faild => ResourceManager.GetString(nameof(TrySendNotifications_faild), Culture);

    internal static string _AuthenticateIdentity => ResourceManager.GetString(nameof(_AuthenticateIdentity), Culture);

    internal static string _UpdateClientMessage => ResourceManager.GetString(nameof(_UpdateClientMessage), Culture);
}
