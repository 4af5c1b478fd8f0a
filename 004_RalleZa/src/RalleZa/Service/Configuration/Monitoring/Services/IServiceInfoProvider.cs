using RalleZa.Types;
using RalleZa.Types.GroupPolicies;

namespace RalleZa.Service.Configuration.Monitoring.Services
{
    /// <summary>
    /// What the group policy says to do when a service stops or does not start; null when it
    /// says nothing about the service.
    /// </summary>
    internal interface IServiceInfoProvider
    {
        SingleAction[] GetActions(InstalledService service, ReactionEvent reactionEvent);
    }
}
