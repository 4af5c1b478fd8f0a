using RalleZa.Types.Automation.AgentActionStatus;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The calls to the management server that the command handlers make.
    /// </summary>
    public interface IServerCommunicationService
    {
        /// <summary>
        /// Reports the status of an action of an automation workflow.
        /// </summary>
        SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(SetAgentActionStatusParameters parameters);
    }
}
