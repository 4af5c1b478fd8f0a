namespace RalleZa.Service.Addons.RemotePortForwarding
{
    using RalleZa.Service.Configuration.Integration.Obvenia.Edr;
    using RalleZa.Service.Delegates;

    internal interface IObveniaEdrProcessChecker : IObveniaEdrAgentStatusProvider
    {
        /// <summary>
        /// Checks against a scan context; IsObveniaEdrRunning takes no input.
        /// </summary>
        bool HasProcess(
            ObveniaEdrScanContext context);
        
        bool IsObveniaEdrRunning();
    }
}
