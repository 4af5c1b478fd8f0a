using System.ServiceModel;
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RebootPrompt;
using RalleZa.Types.Unexpected.Collect;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The calls a user agent makes to a local server. The calls back go through the command
    /// types' callback contract; a contract that inherits another one's calls is not served by
    /// Mono's WCF, so this one names them all.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(RalleZa.CommandTypes.ILocalServerCallback))]
    public interface ILocalServer
    {
        /// <summary>
        /// Registers the agent, or renews its registration: an agent that has not renewed it for
        /// 15 seconds is dropped.
        /// </summary>
        [OperationContract]
        void RegisterUserAgent(UserAgent userAgent);

        [OperationContract]
        void UnregisterUserAgent(string userAgentIdentifier);

        [OperationContract]
        bool RequestSupport(string userAgentIdentifier, SupportRequestNotification request);

        [OperationContract]
        bool SendChatMessageFromUserAgent(string userAgentIdentifier, string message);

        [OperationContract]
        void DoSendCtrlAltDelete();

        [OperationContract(IsOneWay = true)]
        void ChangeRemoteControlAccess(bool disabled);

        [OperationContract]
        void ReportErrors(string userAgentIdentifier, ErrorCode errorCode, string stack);

        [OperationContract]
        bool ReportUnexpected(string userAgentIdentifier, EventEntry entry);

        [OperationContract]
        void RemoteControlReportEventRequest(string userAgentIdentifier, ReportEventRequest request);

        /// <summary>
        /// A remote control connection to the agent's session has been set up; complete tells
        /// whether it is ready for use.
        /// </summary>
        [OperationContract]
        void RemoteControlReportConnectionSuccess(string userAgentIdentifier, bool complete);

        [OperationContract]
        void RebootPromptActionSelected(string userAgentIdentifier, RebootPromptSelectedAction selectedAction);

        /// <summary>
        /// The agent's session is ending.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SessionEnding(string userAgentIdentifier);

        /// <summary>
        /// A trace line of the agent, written to the server's trace log.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Trace(string source, string message);

        /// <summary>
        /// The result of an ad-hoc script that a user task process ran.
        /// </summary>
        [OperationContract]
        void SetRunScriptResult(AutomationAdHocExecutionResult result);
    }
}
