using System.ServiceModel;
using RalleZa.CommandTypes.Addons.Webroot;
using RalleZa.CommandTypes.Operations;

namespace RalleZa.CommandTypes.Addons
{
    /// <summary>
    /// The operations that the add-on manager process serves to the agent at
    /// ServiceUtils.ADDON_MANAGER_ENDPOINT. Failures come back as results with IsError set, not
    /// as faults.
    /// </summary>
    [ServiceContract]
    public interface IAddonsServer
    {
        /// <summary>
        /// The first call on a new channel.
        /// </summary>
        [OperationContract]
        void Authenticate();

        /// <summary>
        /// Asks the add-on manager to exit; it answers first and then shuts down.
        /// </summary>
        [OperationContract]
        void Stop();

        [OperationContract]
        MaintenanceResult WebrootInstall(string key, string group, out string error);

        [OperationContract]
        MaintenanceResult WebrootUninstall(string action, string error);

        [OperationContract]
        OperationResult WebrootDeepScan();

        [OperationContract]
        OperationResult WebrootCleanup();

        [OperationContract]
        OperationResult WebrootUpdate();

        [OperationContract]
        BooleanResult WebrootIsInstalled();

        [OperationContract]
        Status WebrootGetStatus();

        [OperationContract]
        Threats WebrootGetActiveThreats();

        [OperationContract]
        Threats WebrootGetHistoryThreats();

        [OperationContract]
        IntegerResult WebrootGetActiveThreatsNumber();

        /// <summary>
        /// Runs the installer with the given arguments and waits for it to exit.
        /// </summary>
        [OperationContract]
        OperationResult BitdefenderInstall(string installerPath, string logFilePath);

        [OperationContract]
        BooleanResult BitdefenderUninstall();

        [OperationContract]
        BooleanResult BitdefenderIsInstalled();

        [OperationContract]
        BooleanResult BitdefenderIsUpToDate();

        /// <summary>
        /// Returns once the update has started, not when it has finished; the scans below do the
        /// same.
        /// </summary>
        [OperationContract]
        OperationResult BitdefenderStartUpdate();

        [OperationContract]
        OperationResult BitdefenderStartQuickScan();

        [OperationContract]
        OperationResult BitdefenderStartFullScan();
    }
}
