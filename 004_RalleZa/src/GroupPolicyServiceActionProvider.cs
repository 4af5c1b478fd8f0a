/*
 * Chooses the action to take for a monitored Windows service that stopped or did not start, based
 * on a service-name lookup built from configuration. Every returned action carries the configured
 * priority, minutes and metadata. Other events, and services not covered, get null.
 */
using RalleZa.Service.Configuration.Monitoring.Services;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;
using System.Collections.Generic;
using System.Linq;

internal sealed class GroupPolicyServiceActionProvider : IServiceInfoProvider
{
    private readonly MonitoredServicesConfiguration m_Cfg;
    private readonly Dictionary<string, ServiceEventAction> m_ActionsByServices;

    public GroupPolicyServiceActionProvider( MonitoredServicesConfiguration p_Cfg )
    {
        m_Cfg            = p_Cfg;
        // Names compare case-insensitively; when a name appears more than once, the first entry's
        // NotStartedAction wins.
        m_ActionsByServices = p_Cfg.Services
                                   .GroupBy( s => s.Name, System.StringComparer.OrdinalIgnoreCase )
                                   .ToDictionary( g => g.Key, g => g.First().NotStartedAction, System.StringComparer.OrdinalIgnoreCase );
    }

    public SingleAction[] GetActions( InstalledService p_Svc, ReactionEvent p_Event )
    {
        switch( p_Event )
        {
            case ReactionEvent.Stopped:
            case ReactionEvent.NotStarted:
                return GetActionsForNotStarted( p_Svc );
            default:
                return null;
        }
    }

    private SingleAction[] GetActionsForNotStarted( InstalledService p_Svc )
    {
        // A service with a blank name always gets CheckDependencies.
        if( string.IsNullOrWhiteSpace( p_Svc.Name ) )
            return new[] { new SingleAction( ServiceEventAction.CheckDependencies, m_Cfg.NotificationPriority, m_Cfg.Minutes, m_Cfg.Metadata ) };

        // Trimmed, so " Spooler " matches a configured "spooler".
        string serviceName = p_Svc.Name.Trim();
        ServiceEventAction serviceAction;
        if( m_ActionsByServices.TryGetValue( serviceName, out serviceAction ) )
            return new[] { new SingleAction( serviceAction, m_Cfg.NotificationPriority, m_Cfg.Minutes, m_Cfg.Metadata ) };

        // Unlisted services fall back to AlwaysRetry only when they start automatically and the
        // configuration includes such services.
        if( p_Svc.IsAutomaticallyStarted() && m_Cfg.IncludeAutomaticallyStarted )
            return new[] { new SingleAction( ServiceEventAction.AlwaysRetry, m_Cfg.NotificationPriority, m_Cfg.Minutes, m_Cfg.Metadata ) };

        return null;
    }
}
