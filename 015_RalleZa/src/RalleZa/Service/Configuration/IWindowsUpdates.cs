using System;
using System.Collections.Generic;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Windows Update as the agent uses it: status, searches, installations and the events they
    /// raise. <see cref="WindowsUpdates"/> implements it over the Windows Update Agent.
    /// </summary>
    public interface IWindowsUpdates
    {
        event WindowsUpdates.CriticalOrImportantUpdatesAvailable OnCriticalOrImportantUpdatesAvailable;
        event WindowsUpdates.RebootRequestDelegate OnRebootRequest;
        event WindowsUpdates.RebootPendingDelegate OnRebootPending;
        event WindowsUpdates.UpdatesInstallationFinishedDelegate OnUpdatesInstallationFinished;
        event EventHandler<WindowsUpdates.UpdateStateChangedEventArgs> OnUpdatesStateChanged;

        bool IsWindowsUpdateServiceEnabled { get; }

        void EnableWindowsUpdateService();

        WUSettings GetSettings();

        WUStatus GetStatus();

        void BeginUpdatesCheck(WindowsUpdates.CheckForUpdatesOptions options);

        (List<WUUpdate>, List<WUUpdate>, List<InstallationDetails>) CheckForUpdatesSilently(bool includeHidden, bool includeDrivers);

        void InstallAllUpdates(bool restart = false);

        void InstallSelectedUpdatesAsync(List<string> updateIDs);

        List<InstallResult> InstallSelectedUpdates(long? policyId, List<WUUpdate> updates, bool includeDrivers);

        void HideUpdateAsync(string id, bool? includeDrivers, bool silent);

        bool HideUpdate(string id, bool? includeDrivers, bool silent);

        void EmitUpdatesState(bool? includeDrivers = null);
    }
}
