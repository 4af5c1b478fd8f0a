using RalleZa.Common;
using RalleZa.Service.Configuration.Integration.Obvenia.Edr;

/// <summary>
/// Reports whether the Obvenia EDR feature is available on this machine.
/// </summary>
internal sealed class ObveniaEdrFeatureStatusProvider : IObveniaEdrFeatureStatusProvider
{
    private readonly IWinUtilsWrapper m_winUtilsWrapper;

    public ObveniaEdrFeatureStatusProvider(IWinUtilsWrapper winUtilsWrapper)
    {
        // Fails at construction rather than on first use when no wrapper is supplied.
        m_winUtilsWrapper = winUtilsWrapper ?? throw new System.ArgumentNullException(nameof(winUtilsWrapper));
    }

    public bool GetIsSupported()
    {
        // Support depends only on running a post-Vista OS.
        return m_winUtilsWrapper.IsPostVistaOS();
    }
}
