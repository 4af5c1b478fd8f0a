/*
 * Drives one patch-management run and records its progress on the OSPatchAddon event store.
 * ProcessPatchStart reads the stored restart state, may request a reboot before installing, and
 * then calls PerformUpdates. PerformUpdates runs a WindowsUpdateAgent, hides the approved update
 * ids, may create a restore point, installs the exclusive updates and writes each outcome and
 * status flag into the current event. Afterwards ProcessPatchStart either requests a reboot or,
 * when a reboot is pending, stores the post-install restart state and runs itself once more. A
 * COMException from Windows Update surfaces as a plain Exception carrying the error name and
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using RalleZa.Localization.WebService.Addons.PatchManagement;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Enums;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;

internal sealed class PatchInstallCoordinator {
	/// <summary>
	/// These are bit flags OR'ed into the current event's Status, so several can be set together;
	/// for example, found candidates plus a failed restore point give 1 | 8 | 16 = 25.
	/// </summary>
	private const int StatusPatchCandidatesFound = 1;
	private const int StatusRequestedUpdatesFound = 2;
	private const int StatusRestorePointCreated = 4;
	private const int StatusWarning = 8;
	private const int StatusError = 16;

	private readonly GlobalPolicy globalPolicy;
	private readonly Policy customPolicy;
	private readonly OSPatchAddon patchEvents;
	private readonly IPatchManagementHistoryService patchManagementHistoryService;
	private readonly Func<IRequestManager> getRequestManager;

	/// <summary>
	/// Only customPolicy and patchEvents are checked for null; the other arguments are stored as
	/// given and passed on to WindowsUpdateAgent.
	/// </summary>
	public PatchInstallCoordinator(GlobalPolicy globalPolicy, Policy customPolicy, OSPatchAddon patchEvents, IPatchManagementHistoryService patchManagementHistoryService, Func<IRequestManager> getRequestManager) {
		if (customPolicy == null) {
			throw new ArgumentNullException(nameof(customPolicy), "Parameter '-customPolicy' can't be 'null'");
		}
		if (patchEvents == null) {
			throw new ArgumentNullException(nameof(patchEvents), "Parameter '-patchEvents' can't be 'null'");
		}

		this.globalPolicy = globalPolicy;
		this.customPolicy = customPolicy;
		this.patchEvents = patchEvents;
		this.patchManagementHistoryService = patchManagementHistoryService;
		this.getRequestManager = getRequestManager;
	}

	/// <summary>
	/// Installs updates according to the selected patch management policy
	/// </summary>
	public void ProcessPatchStart(OSPatchEvents.Types.PatchStartType startType, out bool rebootStarted, out bool restartRequired) {
		// Both outputs start false, so each early return reports no reboot started and no restart
		// required.
		rebootStarted = false;
		restartRequired = false;

		// Determine what our "uninstalled" pre-check status is
		var restartState = OSPatchSettingsExtensions.GetRestartState(this.patchEvents);
		if (restartState == RestartState.RestartCompleted) {
			// By default we do NOT need a restart, we've finished our restart state
			return;
		}

		bool rebootPending, createRestorePoint, rebootRequired;

		// Emit the patch management started event
		if (restartState == RestartState.RestartNotInProgress) {
			this.patchEvents.AddStatusEvent(startType, EventStatus.None);

			// Check for reboot option = reboot before install, if so request a reboot and abort this attempt
			var rebootBeforeInstall = customPolicy.General.GetRebootOption() == General.Types.RebootOption.RebootBeforeInstall;
			// Both conditions must hold: with RebootBeforeInstall set but no reboot required,
			// installation goes on in this same call.
			if (rebootBeforeInstall && OSPatchAddon.IsRebootRequired()) {
				this.patchEvents.RequestReboot(RestartState.PreInstallRebootStart, false);
				rebootStarted = true;

				return;
			}
		}

		// We only wish to create a restore point if this is NOT a reboot-helper AND the PC isn't currently rebooting
		createRestorePoint = (restartState == RestartState.RestartNotInProgress || restartState == RestartState.PreInstallRebootStart) && customPolicy.General.CreateRestorePoint;
		rebootRequired = false;

		try {
			bool updatesSelected;
			// The second argument is true only when resuming after a post-install reboot, which
			// makes PerformUpdates keep just the first exclusive update.
			rebootRequired = this.PerformUpdates(createRestorePoint, restartState == RestartState.PostInstallRebootStart, out rebootPending, out updatesSelected);
			// restartRequired is still false here, so it takes exactly the value of
			// updatesSelected, which PerformUpdates sets when at least one exclusive update was
			// selected.
			restartRequired = restartRequired | updatesSelected;
		} catch (COMException e) {
			// The HRESULT is reinterpreted as unsigned to look up the Windows Update error name
			// and its localized description; when no description is found, the COM message is
			// used.
			uint errCode = (uint)e.ErrorCode;
			string errName = OSPatchErrorCodesHelper.GetWUErrorNameByWUErrorCode(errCode);
			string errorMessage = OSPatchErrorCodesHelper.GetWUErrorMessageByWUErrorCode(errCode, WuErrorDescriptionsResource.ResourceManager) ?? e.Message;

			throw new Exception($"{errName} - {errorMessage}");

		}

		// Request a reboot once installation finished if the system requires one
		if (rebootRequired && customPolicy.General.GetRebootOption() == General.Types.RebootOption.RESTART_AFTER_PATCHING) {
			// The stored state tells the next start what to do: PostInstallRebootStart when the
			// agent still reports a pending reboot, otherwise RestartCompleted, which makes the
			// next ProcessPatchStart return at once.
			this.patchEvents.RequestReboot(rebootPending ? RestartState.PostInstallRebootStart : RestartState.RestartCompleted, false);
			rebootStarted = true;
			return;
		}

		// A reboot is pending after installation: mark the post-install restart and run again
		if (rebootPending && restartState != RestartState.PostInstallRebootStart) {
			// When the stored state reads back as PostInstallRebootStart, the nested pass skips
			// the start event and the restore point, and runs PerformUpdates in auto-restart mode.
			// It does not recurse again, because this same condition is then false.
			OSPatchSettingsExtensions.SetRestartState(this.patchEvents, RestartState.PostInstallRebootStart);
			bool nested;
			this.ProcessPatchStart(startType, out rebootStarted, out nested);
			restartRequired = restartRequired | nested;
		}
	}

	/// <summary>
	/// Returns false without trying when system restore is unsupported or GetRestoreStatus is
	/// false; otherwise it returns the result of CreateRestorePoint, with a trace before and after.
	/// </summary>
	private bool DetectIfCreatingRestorePoint() {
		var restoreManager = new SystemRestoreManager();
		if (!restoreManager.IsRestoreSupported() || !restoreManager.GetRestoreStatus()) {
			return false;
		}

		TraceLog.Trace(nameof(PatchInstallCoordinator), StringResolver.GetString(-3810671), false);
		bool created = restoreManager.CreateRestorePoint();
		TraceLog.Trace(nameof(PatchInstallCoordinator), StringResolver.GetString(-3810582), false);

		return created;
	}

	/// <summary>
	/// Performs installation and returns whether a reboot is required.
	/// </summary>
	private bool PerformUpdates(bool createRestorePoint, bool isAutoRestart, out bool rebootPending, out bool restartDetected) {
		IWindowsUpdates updatesSupplier = OSPatchAddon.GetWindowsUpdates();

		restartDetected = false;

		var contextEnumerator = new WindowsUpdateAgent(this.patchEvents, this.globalPolicy, this.customPolicy, this.patchManagementHistoryService, this.getRequestManager);

		// When RunInstallation reports false, nothing is hidden, installed or recorded, and
		// EmitUpdatesState is skipped; the caller then sees no reboot required and none pending.
		if (!contextEnumerator.RunInstallation(isAutoRestart)) {
			rebootPending = false;
			return false;
		}

		// Sets flag 1 when the agent found any update, and flag 2 when there are exclusive updates
		// or approved ids.
		this.patchEvents.UpdateCurrentEvent((ev, events) => {
			if (CollectionChecks.ListHasItems(contextEnumerator.GetUpdates())) {
				ev.Status |= StatusPatchCandidatesFound;
			}

			if (contextEnumerator.GetExclusiveUpdates().Count > 0 || contextEnumerator.GetApprovedUpdateIds().Count > 0) {
				ev.Status |= StatusRequestedUpdatesFound;
			}

			return true;
		});

		// Hide updates as needed
		foreach (var updateToHide in contextEnumerator.GetApprovedUpdateIds()) {
			TraceLog.Trace(nameof(PatchInstallCoordinator), $"Hiding selected update {updateToHide}", false);
			bool success = updatesSupplier.HideUpdate(updateToHide, this.customPolicy.General.IncludeDriversUpdate, true);
			this.patchEvents.UpdateCurrentEvent((ev, events) => {
				var requestedUpdate = events.Updates.First(wupdate => wupdate.Id == updateToHide);
				requestedUpdate.OperationTime = DateTime.UtcNow.Ticks;
				requestedUpdate.Failed = !success;

				if (requestedUpdate.Failed) {
					ev.Status |= StatusError;
				}

				return true;
			});
		}

		// Only exclusive updates are installed, and restartDetected becomes true as soon as there
		// is at least one, whether or not any install succeeds.
		if (contextEnumerator.GetExclusiveUpdates().Count > 0) {
			restartDetected = true;

			if (!isAutoRestart) {
				// Create a restore point only if we're NOT in the process of restarting during installation.
				if (createRestorePoint) {
					// A failed or unsupported restore point sets both the warning and error flags,
					// while success sets 4; the restore point record is written in either case.
					var isCreatingSettingsRestorePoint = this.DetectIfCreatingRestorePoint();

					this.patchEvents.UpdateCurrentEvent((ev, events) => {
						events.RestorePoint = new WURestorePoint {
							Generated = DateTime.UtcNow.Ticks,
							Failed = !isCreatingSettingsRestorePoint
						};

						if (!isCreatingSettingsRestorePoint) {
							ev.Status |= StatusWarning;
							ev.Status |= StatusError;
						} else {
							ev.Status |= StatusRestorePointCreated;
						}

						return true;
					});
				}
			}

			foreach (var updateToInstall in contextEnumerator.GetExclusiveUpdates()) {
				TraceLog.Trace(nameof(PatchInstallCoordinator), $"Selected update {updateToInstall} for installation", false);
			}

			// After an automatic restart only the first exclusive update is kept. The loop walks
			// from the end down to index 1, so removals never shift the indices still to be
			// visited; with 3 updates, i is 2 and then 1.
			if (isAutoRestart && contextEnumerator.GetExclusiveUpdates().Count > 1) {
				TraceLog.Trace(nameof(PatchInstallCoordinator), $"Installation restarted, skipping {contextEnumerator.GetExclusiveUpdates().Count - 1} patch(es) as server has been restarted.", false);

				// Remove all but the first update.
				for (int i = contextEnumerator.GetExclusiveUpdates().Count - 1; i > 0; i--) {
					this.patchEvents.UpdateCurrentEvent((ev, events) => {
						var failedUpdate = events.Updates.FirstOrDefault(wupdate => wupdate.Id == contextEnumerator.GetExclusiveUpdates()[i].Id);

						if (failedUpdate != null) {
							events.Updates.Remove(failedUpdate);
						}

						return i == 1;
					});
					// This removal comes after the callback above, which still reads element i
					// from the list before it is removed here.
					contextEnumerator.GetExclusiveUpdates().RemoveAt(i);
				}
			}

			var installationResults = updatesSupplier.InstallSelectedUpdates(this.customPolicy.SettingsId, contextEnumerator.GetExclusiveUpdates(), this.customPolicy.General.IncludeDriversUpdate);
			foreach (var updateToInstall in contextEnumerator.GetExclusiveUpdates()) {
				// installationResults may be null; in that case every result is null and each
				// update is recorded as failed.
				InstallResult result = installationResults?.FirstOrDefault(ir => ir.UpdateId == updateToInstall.Id);
				bool failed = result is not {Status: InstallResultStatus.INSTALLED or InstallResultStatus.INSTALLED_REBOOT_REQUIRED};

				this.patchEvents.UpdateCurrentEvent((ev, events) => {
					var requestedUpdate = events.Updates.First(wupdate => wupdate.Id == updateToInstall.Id);
					requestedUpdate.OperationTime = DateTime.UtcNow.Ticks;
					requestedUpdate.Failed = failed;
					// Without a result, the error code is (uint)-1, which is 0xFFFFFFFF.
					requestedUpdate.ErrorCode = (uint?)result?.Result ?? unchecked((uint)-1);

					if (requestedUpdate.Failed) {
						ev.Status |= StatusError;
					}

					return true;
				});
			}
		}

		// Refresh list of updates (e.g. to update reboot pending state)
		updatesSupplier.EmitUpdatesState(this.customPolicy.General.IncludeDriversUpdate);
		rebootPending = contextEnumerator.IsRebootPending();

		// This is the system-wide reboot-required check, made after the refresh above and separate
		// from rebootPending.
		return OSPatchAddon.IsRebootRequired();
	}
}
