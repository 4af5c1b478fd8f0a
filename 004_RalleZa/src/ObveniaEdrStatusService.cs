/*
 * Decides whether an agent counts as active and caches the last state it checked. IsAgentHealthy
 * reads the cached state first. Only on a miss does it fetch fresh state from the data provider
 * and pass it to IsAgentActive, which stores the state, computes the result and reports it through
 * the status setter. A cache hit returns the computed value without calling the setter.
 * Dependencies are lazy and built on first property access; existence checks go straight to the
 * agent status provider.
 */
using RalleZa.Common;
using System;
using System.Text;
using RalleZa.Types.Common.Interfaces;
using RalleZa.Service.Configuration.Integration.Obvenia.Edr;

internal sealed class ObveniaEdrStatusService : IObveniaEdrAgentChecker, RalleZa.Service.Configuration.Integration.Obvenia.Edr.IObveniaEdrAgentStatusProvider
{
    readonly Lazy<ICacheStore> _cacheStore;
    readonly Lazy<IDataProvider<ObveniaEdrState>> _stateProvider;
    readonly Lazy<ITimeProvider> _timeProvider;
    readonly Lazy<RalleZa.Service.Configuration.Integration.Obvenia.Edr.IObveniaEdrAgentStatusProvider> _agentStatusProvider;
    readonly Lazy<IObveniaEdrAgentStatusSetter> _agentStatusSetter;

    public ObveniaEdrStatusService
        (
            Lazy<ICacheStore> cacheStore,
            Lazy<IDataProvider<ObveniaEdrState>> stateProvider,
            Lazy<ITimeProvider> timeProvider,
            Lazy<RalleZa.Service.Configuration.Integration.Obvenia.Edr.IObveniaEdrAgentStatusProvider> agentStatusProvider,
            Lazy<IObveniaEdrAgentStatusSetter> agentStatusSetter
        )
    {
        // Each missing dependency fails here at construction, so the lazy properties below never
        // see a null wrapper.
        _cacheStore = cacheStore ?? throw new ArgumentNullException(StringResolver.GetString(-3852023));
        _stateProvider = stateProvider ?? throw new ArgumentNullException(StringResolver.GetString(-3852026));
        _timeProvider = timeProvider ?? throw new ArgumentNullException(StringResolver.GetString(-3851917));
        _agentStatusProvider = agentStatusProvider ?? throw new ArgumentNullException(StringResolver.GetString(-3851928));
        _agentStatusSetter = agentStatusSetter ?? throw new ArgumentNullException(StringResolver.GetString(-3851931));
    }

    ICacheStore CacheStore
    {
        get { return _cacheStore.Value; }
    }

    IDataProvider<ObveniaEdrState> StateProvider
    {
        get { return _stateProvider.Value; }
    }

    ITimeProvider TimeProvider
    {
        get { return _timeProvider.Value; }
    }

    RalleZa.Service.Configuration.Integration.Obvenia.Edr.IObveniaEdrAgentStatusProvider AgentStatusProvider
    {
        get { return _agentStatusProvider.Value; }
    }

    IObveniaEdrAgentStatusSetter AgentStatusSetter
    {
        get { return _agentStatusSetter.Value; }
    }

    public bool GetAgentExistenceStatus()
    {
        return AgentStatusProvider.GetAgentExistenceStatus();
    }

    public bool IsAgentActive(ObveniaEdrState state)
    {
        // This key must match the one read in IsAgentHealthy, or cached states are never found.
        // The current time from TimeProvider goes with the entry.
        CacheStore.Set(StringResolver.GetString(-3851950), state, TimeProvider.GetNowOffset());
        bool isActive = IsActive(state);
        AgentStatusSetter.SetAgentEnabled(isActive);
        return isActive;
    }

    public bool IsAgentHealthy()
    {
        // The as cast gives null both for a missing entry and for an entry of another type, and
        // both fall through to a fresh fetch.
        ObveniaEdrState state = CacheStore.Get(StringResolver.GetString(-3851950)) as ObveniaEdrState;
        if (state != null)
            return IsActive(state);

        state = StateProvider.GetData();
        // Going through IsAgentActive rather than IsActive caches the fresh state and updates the
        // setter, so the next call can hit the cache.
        return IsAgentActive(state);
    }

    static bool IsActive(ObveniaEdrState state)
    {
        // A blank configuration value makes the state inactive whatever the scan flags say.
        if (string.IsNullOrWhiteSpace(state.GetConfiguration().GetValue()))
            return false;

        // Any one flag equal to true is enough. For example, flags false, false, true give active,
        // while all false gives inactive.
        return state.GetScanResult().GetFirstFlag() == true
            || state.GetScanResult().GetSecondFlag() == true
            || state.GetScanResult().GetThirdFlag() == true;
    }
}
