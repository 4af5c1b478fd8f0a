namespace RalleZa.Service.Configuration.Integration.Obvenia.EndpointBackup
{
    /// <summary>
    /// Whether the endpoint backup agent can be installed on this computer.
    /// </summary>
    internal interface IObveniaEndpointBackupFeatureStatusProvider
    {
        bool GetIsSupported();
    }
}
