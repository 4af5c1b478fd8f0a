/*
 * Copies the General section of a patch-management policy into read-only values once, at
 * construction, and exposes each one through a getter. Two values are derived rather than copied:
 * the automatic-update mode and whether reboots are allowed. The delivery-optimization, WSUS and
 * other-products settings are wrapped only when they are present, and otherwise stay null.
 */
using System;
using RalleZa.Types.Addons.OSPatch;

internal sealed class PolicySettings {
	private readonly AutomaticUpdateMode automaticDownloadAndInstall;
	private readonly bool rebootsAllowed;
	private readonly ActiveHoursSettings activeHoursTimeSpan;
	private readonly bool deferQualityUpdates;
	private readonly int qualityUpdatesDeferPeriod;
	private readonly bool deferFeatureUpdates;
	private readonly int featureUpdatesDeferPeriod;
	private readonly bool includeDriversUpdate;
	private readonly bool preventFromExecutingAndConfiguringWindowsUpdates;
	private readonly DeliveryOptimizationSettings deliveryOptimizationConfiguration;
	private readonly WsusSettings wsus;
	private readonly ActivationStatusProvider installOtherMicrosoftProductsUpdates;

	public PolicySettings(RalleZa.Types.Addons.OSPatch.Policy patchManagementPolicy) {
		// Through the ?. operator, a null policy and a policy whose General is null both end here,
		// as ArgumentException rather than ArgumentNullException.
		if (patchManagementPolicy?.General == null) {
			throw new ArgumentException($"Parameter '-{nameof(patchManagementPolicy)}' can't be 'null' and cannot have 'General' to 'null'", nameof(patchManagementPolicy));
		}

		// A DetectAndNotify policy always yields Notify, whatever General.AutomaticUpdate says;
		// the global:: prefix names the enum type, because inside this class AutomaticUpdateMode
		// also names a method.
		this.automaticDownloadAndInstall = patchManagementPolicy.Type == PatchPolicyType.DetectAndNotify ? global::AutomaticUpdateMode.Notify : AutomaticUpdateMapper.ToPatchPriority(patchManagementPolicy.General.AutomaticUpdate);
		// For example, PromptForReboot together with a DetectAndNotify policy gives Notify, so
		// reboots stay disallowed; any other reboot option also gives false.
		this.rebootsAllowed = patchManagementPolicy.General.GetRebootOption() == General.Types.RebootOption.PromptForReboot && this.automaticDownloadAndInstall != global::AutomaticUpdateMode.Notify;
		this.activeHoursTimeSpan = new ActiveHoursSettings(patchManagementPolicy.General.ActiveHours);
		this.deferQualityUpdates = patchManagementPolicy.General.DeferQualityUpdates;
		this.qualityUpdatesDeferPeriod = patchManagementPolicy.General.QualityUpdatesDeferPeriod;
		this.deferFeatureUpdates = patchManagementPolicy.General.DeferFeatureUpdates;
		this.featureUpdatesDeferPeriod = patchManagementPolicy.General.FeatureUpdatesDeferPeriod;
		this.includeDriversUpdate = patchManagementPolicy.General.IncludeDriversUpdate;
		this.preventFromExecutingAndConfiguringWindowsUpdates = patchManagementPolicy.General.PreventFromExecutingAndConfiguringWindowsUpdates;

		// Each optional sub-setting is wrapped only when it is supplied, so DeliveryOptimization,
		// WsusConfiguration and OtherMicrosoftProducts can return null and callers must check.
		if (patchManagementPolicy.General.DeliveryOptimizationConfiguration != null) {
			this.deliveryOptimizationConfiguration = new DeliveryOptimizationSettings(patchManagementPolicy.General.DeliveryOptimizationConfiguration);
		}

		if (patchManagementPolicy.General.WsusConfiguration != null) {
			this.wsus = new WsusSettings(patchManagementPolicy.General.WsusConfiguration);
		}

		if (patchManagementPolicy.General.InstallOtherMicrosoftProductsUpdates != null) {
			this.installOtherMicrosoftProductsUpdates = new ActivationStatusProvider(patchManagementPolicy.General.InstallOtherMicrosoftProductsUpdates);
		}
	}

	public AutomaticUpdateMode AutomaticUpdateMode() {
		return this.automaticDownloadAndInstall;
	}

	/// <summary>
	/// Returns rebootsAllowed, the value derived in the constructor, not a raw policy flag.
	/// </summary>
	public bool RebootAfterInstall() {
		return this.rebootsAllowed;
	}

	public ActiveHoursSettings ActiveHours() {
		return this.activeHoursTimeSpan;
	}

	public bool DeferQualityUpdates() {
		return this.deferQualityUpdates;
	}

	public int QualityDeferDays() {
		return this.qualityUpdatesDeferPeriod;
	}

	public bool DeferFeatureUpdates() {
		return this.deferFeatureUpdates;
	}

	public int FeatureDeferDays() {
		return this.featureUpdatesDeferPeriod;
	}

	public bool IncludeDrivers() {
		return this.includeDriversUpdate;
	}

	public bool PreventWindowsUpdates() {
		return this.preventFromExecutingAndConfiguringWindowsUpdates;
	}

	public DeliveryOptimizationSettings DeliveryOptimization() {
		return this.deliveryOptimizationConfiguration;
	}

	public WsusSettings WsusConfiguration() {
		return this.wsus;
	}

	public ActivationStatusProvider OtherMicrosoftProducts() {
		return this.installOtherMicrosoftProductsUpdates;
	}
}
