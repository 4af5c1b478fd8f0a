namespace RalleZa.Service.Configuration.Integration.Obvenia.Edr
{
    /// <summary>
    /// Whether the EDR integration can run on this computer.
    /// </summary>
    internal interface IObveniaEdrFeatureStatusProvider
    {
        bool GetIsSupported();
    }
}
