using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Xml;
using System.Xml.Serialization;
using Google.Protobuf;
using ELLEDEX.Framework.Utils;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.Addons;
using AddonActiveEvent = RalleZa.Types.Addons.AddonActiveEvent;
using AddonEvent = RalleZa.Types.Addons.AddonEvent;

#pragma warning disable 1591

/// <summary>
/// Base addon class.
/// </summary>
internal abstract class AddonAgent : IAddon
{
	/// <summary>
	/// Active flag.
	/// </summary>
	protected bool             IsActive;
	/// <summary>
	/// Status.
	/// </summary>
	protected long             Status;
	/// <summary>
	/// Module version.
	/// </summary>
	protected int              ModuleVersion;
	/// <summary>
	/// Status signature.
	/// </summary>
	protected string           StatusSignature;
	/// <summary>
	/// Addon agent settings.
	/// </summary>
	private AddonAgentSettingsDetails addonAgentSettingsDetails;
	/// <summary>
	/// Addon agent general settings.
	/// </summary>
	private AddonAgentSettingsDetails addonAgentGeneralSettingsDetails;
	/// <summary>
	/// Last status details update.
	/// </summary>
	private DateTime?          lastStatusDetailsUpdate;
	/// <summary>
	/// Licence update check flag.
	/// </summary>
	private bool               licenseUpdate;
	/// <summary>
	/// Settings update check flag.
	/// </summary>
	private bool               settingsUpdate;
	/// <summary>
	/// General settings update flag.
	/// </summary>
	private int                generalSettingsUpdate;
	/// <summary>
	/// Last license update check.
	/// </summary>
	private DateTime           lastLicenceUpdateCheck;
	/// <summary>
	/// Status registration running flag.
	/// </summary>
	private int                statusRegistration;
	/// <summary>
	/// Last status details update error.
	/// </summary>
	private DateTime?          lastStatusDetailsUpdateErrorTime;
	/// <summary>
	/// Error count on status details update.
	/// </summary>
	private int                errorCountStatusDeatailsUpdate;
	/// <summary>
	/// Ignore deleted events flag.
	/// </summary>
	protected bool             IgnoreDeletedEvents;
	/// <summary>
	/// Request manager callback.
	/// </summary>
	private readonly Func<IRequestManager> requestManagerCallback;
	/// <summary>
	/// Status received from agent peer.
	/// </summary>
	private bool                 isStatusEnabled;
	/// <summary>
	/// Addon type.
	/// </summary>
	private AddonType       type;

	/// <summary>
	/// Addon object lock.
	/// </summary>
	private readonly object lock_object                  = new object();
	/// <summary>
	/// Status details wait time counter.
	/// </summary>
	private int             statusDetailsReceivedTimer  = 1;

	/// <summary>
	/// Status retry interval.
	/// </summary>
	private const int RETRY_INTERVAL_SECONDS = 30;
	/// <summary>
	/// Status retry starting interval.
	/// </summary>
	private const int RETRY_INTERVAL_STARTING_SECONDS = 14;

	/// <summary>
	/// Addon file name provider.
	/// </summary>
	private static readonly IAddonNameProvider addonNameProvider = new AddonPathResolver();

	/// <summary>
	/// Install addon.
	/// </summary>
	public abstract void Install();
	/// <summary>
	/// Execute addon.
	/// </summary>
	public abstract void Execute();
	/// <summary>
	/// Apply persisted settings.
	/// </summary>
	/// <param name="settings">Persisted settings.</param>
	/// <param name="context">Settings context.</param>
	/// <returns></returns>
	public abstract bool ApplySettings(PersistedAddonSettings settings, AddonSettingsContext context = default(AddonSettingsContext));
	/// <summary>
	/// Prepare status.
	/// </summary>
	protected abstract void PrepareStatus();
	/// <summary>
	/// Check if status should be reported.
	/// </summary>
	/// <returns></returns>
	protected abstract bool ShouldReportStatus();
	/// <summary>
	/// Fill status details before reporting.
	/// </summary>
	/// <param name="details"></param>
	protected abstract void PopulateStatusDetails(AddonAgentStatusDetails details);
	/// <summary>
	/// Status details reported.
	/// </summary>
	/// <param name="details"></param>
	protected abstract void OnStatusReported(AddonAgentStatusDetails details);
	/// <summary>
	/// Command not handled by the base class.
	/// </summary>
	/// <param name="commandTid">Command id.</param>
	/// <param name="parameters">Command.</param>
	protected abstract void OnCustomCommand(int commandTid, string[] parameters);
	/// <summary>
	/// Install command.
	/// </summary>
	/// <param name="parameters">Install parameters.</param>
	protected abstract void OnInstall(string[] parameters);
	/// <summary>
	/// Apply downloaded settings.
	/// </summary>
	/// <param name="details"></param>
	/// <returns></returns>
	protected abstract bool ApplySettings(AddonAgentSettingsDetails details);

	/// <summary>
	/// Base class constructor.
	/// </summary>
	/// <param name="addonType">Addon type.</param>
	/// <param name="requestManagerCallback">Request manager callback.</param>
	protected AddonAgent(AddonType addonType, System.Func<IRequestManager> requestManagerCallback)
	{
		SetAddonType(addonType);
		this.requestManagerCallback = requestManagerCallback;
	}

	/// <summary>
	/// Indication to verify if the active events should be kept.
	/// </summary>
	protected virtual bool SupportsActiveEvents() => true;

	/// <summary>
	/// Request manager callback.
	/// </summary>
	/// <returns></returns>
	protected Func<IRequestManager> GetRequestManagerFactory()
	{
		return requestManagerCallback;
	}

	/// <summary>
	/// Status received from agent peer.
	/// </summary>
	/// <returns></returns>
	public bool IsInstalled()
	{
		return isStatusEnabled;
	}

	/// <summary>
	/// Status received from agent peer.
	/// </summary>
	private void SetStatusEnabled(bool value)
	{
		isStatusEnabled = value;
	}

	/// <summary>
	/// Addon type.
	/// </summary>
	/// <returns></returns>
	public AddonType GetAddonType()
	{
		return type;
	}

	/// <summary>
	/// Addon type.
	/// </summary>
	private void SetAddonType(AddonType value)
	{
		type = value;
	}

	/// <summary>
	/// Set the addon status.
	/// </summary>
	/// <param name="aaa">Status.</param>
	/// <param name="force">Set onto agent peer.</param>
	public void UpdateAgentStatus(AddonAgentStatus aaa, bool force)
	{
		lock (lock_object)
		{
			try
			{
				if (null != aaa)
				{
					IsActive      = aaa.Active;
					Status        = aaa.Status;
					ModuleVersion = aaa.ModuleVersion;
				}

				StatusSignature = GetStatusObjectString();

				if ((null != aaa) && force)
				{
					// flags is captured before any of the edits below, so every test sees the
					// status exactly as received and not the partly adjusted value.
					AddonStatus flags = (AddonStatus) Status;
					// Active but neither installed nor uninstalled means an install is pending, so
					// the Installing bit is set.
					if (flags.HasFlag(AddonStatus.Active) && !flags.HasFlag(AddonStatus.Uninstalled) &&
					    !flags.HasFlag(AddonStatus.Installed))
						Status |= (long) AddonStatus.Installing;
					// A Repair request is converted into an Installing state, and the Repair bit
					// is consumed.
					if (flags.HasFlag(AddonStatus.Repair))
					{
						Status &= ~(long) AddonStatus.Repair;
						Status |= (long) AddonStatus.Installing;
					}

					if (flags.HasFlag(AddonStatus.Repaired))
					{
						Status &= ~(long) AddonStatus.Repaired;
					}
					// RebootRequired is dropped only after the agent has marked a reboot
					// completed, which the REBOOT command sets before restarting.
					if (flags.HasFlag(AddonStatus.RebootRequired))
					{
						if (RuntimeSettings.AddonRebootCompleted)
							Status &= ~(long) AddonStatus.RebootRequired;
					}
					// Persisted status and local settings files are cleared only when the subclass
					// accepts the stored settings for the uninstall.
					if (flags.HasFlag(AddonStatus.Uninstalled) && ApplySettings(LoadSettings(), default(AddonSettingsContext)))
					{
						SetPersistedStatus(null);
						ClearPersistedInformation();
					}
				}

				PrepareStatus();

				if (null != aaa)
					StatusDetailsReceived( aaa );
			}
			finally
			{
				// Runs even if processing throws, so IsInstalled reports true after the first
				// status update attempt.
				SetStatusEnabled( true );
			}
		} // lock ( lock_object )
	}

	/// <summary>
	/// Set the addon command.
	/// </summary>
	/// <param name="parameters">Command.</param>
	public void SetRequiredPackages(string[] parameters)
	{
		AddonCommandType addonCommandType = null;

		try
		{
			// Expected layout is parameters[1] = command id, then optional command-specific
			// arguments from index 2 onward.
			if (parameters.Length < 2)
			{
				LogMessage( "Invalid AddonCommand() command." );
				return;
			}

			int commandTid;
			if (int.TryParse(parameters[1], out commandTid))
			{
				addonCommandType = EnumType.Parse<AddonCommandType>(commandTid);
				// Ids that do not map to a known command are handed to the subclass instead of
				// being rejected.
				if ((null == addonCommandType) || AddonCommandType.UNKNOWN == addonCommandType)
				{
					OnCustomCommand(commandTid, parameters);
					return;
				}

				if (AddonCommandType.INSTALL == addonCommandType)
				{
					// INSTALL replaces all status bits with Active alone, discarding previous
					// flags such as Uninstalled.
					Status = (long) AddonStatus.Active;
					StatusSignature = GetStatusObjectString();
					// Only the arguments after the command id are passed on. An empty array is
					// passed when there are none.
					OnInstall( parameters.Length > 2 ? parameters.Skip( 2 ).ToArray() : new string[0] );
				}
				else if (AddonCommandType.UNINSTALL == addonCommandType)
				{
					Status |= (long) AddonStatus.Uninstalled;
					StatusSignature = GetStatusObjectString();
					if (ApplySettings(LoadSettings(), default(AddonSettingsContext)))
					{
						SetPersistedStatus(null);
						ClearPersistedInformation();
					}
				}
				else if (AddonCommandType.CHANGE_SETTINGS == addonCommandType)
				{
					Status |= (long) AddonStatus.ChangeSettings;
					StatusSignature = GetStatusObjectString();
					try
					{
						StartSettingsRefresh(false);
					}
					finally
					{
						// ChangeSettings is visible only during the synchronous refresh and is
						// always cleared afterwards, even if the refresh throws.
						Status &= ~(long) AddonStatus.ChangeSettings;
					}
				}
				else if (AddonCommandType.UPDATE_LICENSE == addonCommandType)
				{
					StartLicenseRefresh();
				}
				else if (AddonCommandType.REBOOT == addonCommandType)
				{
					// The flag is set before restarting so that, after restart, UpdateAgentStatus
					// can clear RebootRequired.
					RuntimeSettings.AddonRebootCompleted = true;
					RuntimeSettings.PatchingCanRebootOnSchedule = false;
					MonitorService.GetInstance().RestartNow();
				}
				else if (AddonCommandType.REPAIR == addonCommandType)
				{
					Status = (long) AddonStatus.Active;
					Status |= (long) AddonStatus.Repair;
					StatusSignature = GetStatusObjectString();
					OnRepair();
				}
				else if (AddonCommandType.EVENT_COMMAND == addonCommandType)
				{
					// EVENT_COMMAND needs parameters[2] as an integer event id and parameters[3]
					// as a non-blank command string. Any missing piece throws and is logged by the
					// outer catch.
					if (parameters.Length < 3)
					{
						throw new Exception( "AddonCommand() missing parameter detected. No PcMonitorId tid passed." );
					}
					object parameter = parameters[2];
					if (null == parameter)
						throw new Exception("AddonCommand() PcMonitorId parameter NULL.");
					string temp = parameter.ToString();
					if (string.IsNullOrWhiteSpace(temp))
						throw new Exception("AddonCommand() PcMonitorId parameter NULL.");
					int id;
					if (!int.TryParse(temp, out id))
						throw new Exception("AddonCommand() PcMonitorId parameter NULL.");

					if (parameters.Length < 4)
						throw new Exception("AddonCommand() invalid number of parameters.");
					parameter = parameters[3];
					if (null == parameter)
						throw new Exception("AddonCommand() parameter NULL.");
					string parameter2 = parameter.ToString();
					if (string.IsNullOrWhiteSpace(parameter2))
						throw new Exception("AddonCommand() Event Command parameter NULL.");

					OnEventCommand(id, parameter2);
				}
				else
				{
					throw new Exception( "Invalid " + nameof(AddonCommandType) + ": " + addonCommandType + '.' );
				}
			}

			// Reached when parameters[1] is not an integer, because addonCommandType is then still
			// null.
			if (null == addonCommandType)
			{
				LogMessage( "AddonCommand() invalid command." );
			}
		}
		catch (Exception e)
		{
			LogMessage( "AddonCommand() exception: " + e );
		}
	}

	/// <summary>
	/// Get addon settings.
	/// </summary>
	/// <param name="cache">Use cache value.</param>
	/// <returns></returns>
	public AddonAgentSettingsDetails GetSettings2(bool cache)
	{
		try
		{
			// The cache is used only if a previous fetch succeeded. A failed fetch returns null
			// and leaves the earlier cached value in place.
			if ((null != addonAgentSettingsDetails) && cache)
				return addonAgentSettingsDetails;

			return addonAgentSettingsDetails = GetRequestManagerFactory()().GetAddonSettings(GetAddonType().Id);
		}
		catch (Exception e)
		{
			LogException( e );
		}

		return null;
	}

	/// <summary>
	/// Get addon general settings.
	/// </summary>
	/// <param name="cache">Use cache value.</param>
	/// <returns></returns>
	public AddonAgentSettingsDetails GetGeneralSettings(bool cache)
	{
		try
		{
			if ((null != addonAgentGeneralSettingsDetails) && cache)
				return addonAgentGeneralSettingsDetails;

			return addonAgentGeneralSettingsDetails = GetRequestManagerFactory()().GetAddonGeneralSettings(GetAddonType().Id);
		}
		catch (Exception e)
		{
			LogException( e );
		}

		return null;
	}

	/// <summary>
	/// Get the addon status when it has changed.
	/// </summary>
	/// <returns></returns>
	public string GetVersion()
	{
		// A nonzero value means RegisterAddonStatusClient is in progress on another thread, so no
		// change is reported until it finishes.
		if (statusRegistration != 0)
			return null;

		// When a report is due, the details are sent directly and the signature is re-baselined.
		// Null is returned so the caller does not also send the string form in the same pass.
		if (ShouldReportStatus() && ShouldRetryStatus())
		{
			RegisterAddonStatusClient();
			StatusSignature         = GetStatusObjectString();
			lastStatusDetailsUpdate = DateTime.UtcNow;
			return null;
		}

		if (lastStatusDetailsUpdateErrorTime.HasValue)
		{
			// Backoff after a failed status exchange grows by 2 minutes per consecutive error and
			// is capped at 5 errors. For example, 1 error waits 2 minutes, 3 errors wait 6
			// minutes, and 7 errors still wait 10 minutes.
			if (lastStatusDetailsUpdateErrorTime.Value.AddMinutes(2 * Math.Min(errorCountStatusDeatailsUpdate, 5)) > DateTime.UtcNow)
				return null;
		}

		string status = GetStatusObjectString();

		// Returns a string only when active flag, status, module version or any persisted identity
		// field differs from the last accepted signature.
		if (status != StatusSignature)
			return status;

		return null;
	}

	/// <summary>
	/// Get persisted object.
	/// </summary>
	/// <returns></returns>
	public PersistedAddonSettings LoadSettings()
	{
		return RuntimeSettings.GetPersistedAddonSettings( GetAddonType().Id );
	}

	/// <summary>
	/// Set persisted object.
	/// </summary>
	/// <param name="value"></param>
	public void SavePersistedSettings(PersistedAddonSettings value)
	{
		RuntimeSettings.SetPersistedAddonSettings( GetAddonType().Id, value );
	}

	/// <summary>
	/// Get status details object.
	/// </summary>
	/// <param name="aaa"></param>
	/// <returns></returns>
	private AddonAgentStatus GetStatusDetailsObject(AddonAgentStatus aaa)
	{
		return TryGetAgentStatus(out string _, aaa);
	}

	/// <summary>
	/// Get status details object.
	/// </summary>
	/// <param name="output">Current status as string.</param>
	/// <param name="aaa"></param>
	/// <returns></returns>
	public AddonAgentStatus TryGetAgentStatus(out string output, AddonAgentStatus aaa = null)
	{
		output = GetStatusObjectString();

		if (null == aaa)
			aaa = new AddonAgentStatus();

		PersistedAddonStatus persistedLocal = GetPersistedStatus();
		aaa.InstallationId                 = persistedLocal.InstallationId;
		aaa.ModuleVersion                   = ModuleVersion;
		aaa.SettingsId                     = persistedLocal.SettingsId;
		aaa.SettingsVersion                = persistedLocal.SettingsVersion;
		aaa.GeneralSettingVersion          = persistedLocal.GeneralSettingsVersion;
		aaa.Status                         = Status;
		aaa.StatusText                     = null;
		aaa.AddonTypeId                    = GetAddonType().Id;
		aaa.LicenseHash                    = persistedLocal.LicenseHash;
		aaa.LicenseStatus                  = persistedLocal.LicenseStatus;
		return aaa;
	}

	/// <summary>
	/// Status details recieved.
	/// </summary>
	/// <param name="aaa"></param>
	/// <param name="statusText"></param>
	public void StatusDetailsReceived(AddonAgentStatus aaa, string statusText = null)
	{
		// A null reply counts as an error and feeds the backoff in GetVersion. The throw is caught
		// by callers that log it.
		if (null == aaa)
		{
			lastStatusDetailsUpdateErrorTime = DateTime.UtcNow;
			errorCountStatusDeatailsUpdate++;
			throw new Exception("_StatusDetailsReceived Addon " + GetAddonType().Id + " Status Details object NULL. Invalid id received.  Request not complete.");
		}

		lastStatusDetailsUpdateErrorTime        = null; // Clear Error Counters
		errorCountStatusDeatailsUpdate  = 0;

		PersistedAddonStatus persistedAddonStatus = GetPersistedStatus() ?? new PersistedAddonStatus();

		// Over quota wipes the local identity and marks SettingsId -1 before the subclass hook
		// runs.
		if (aaa.IsOverQuota)
		{
			//
			// Addon not licensed, mark for removal
			//
			persistedAddonStatus.SettingsId = -1; // -1 = Remove Addon
			persistedAddonStatus.SettingsVersion = -1;
			persistedAddonStatus.InstallationId = null;
			persistedAddonStatus.LicenseHash = null;
			persistedAddonStatus.GeneralSettingsVersion = null;
			persistedAddonStatus.LicenseStatus = 0;
			SetPersistedStatus(persistedAddonStatus);
			OnOverQuota();
		}
		else if (RequiresLicenseCheck())
		{
			//License Check
			if (!string.IsNullOrWhiteSpace(aaa.LicenseHash) && IsLicenseHashValid(aaa.LicenseHash) && !licenseUpdate && (DateTime.Now - lastLicenceUpdateCheck).TotalHours >= 1)
			{
				//
				// Perform periodic license check
				//
				StartLicenseRefresh();
			}

			// A license status change is persisted first, and it forces both settings and general
			// settings refreshes.
			var settingsUpdateCheck = aaa.LicenseStatus != persistedAddonStatus.LicenseStatus;
			if (settingsUpdateCheck)
			{
				persistedAddonStatus.LicenseStatus = aaa.LicenseStatus;
				SetPersistedStatus(persistedAddonStatus);
			}

			//Check for settings update
			if (settingsUpdateCheck || aaa.SettingsId != persistedAddonStatus.SettingsId || (aaa.SettingsVersion != persistedAddonStatus.SettingsVersion && !settingsUpdate))
			{
				StartSettingsRefresh(true);
			}
			// General settings are refreshed only for positive server versions, and then either on
			// a version change or on a license status change.
			if ((aaa.GeneralSettingVersion > 0 && !settingsUpdateCheck && aaa.GeneralSettingVersion != persistedAddonStatus.GeneralSettingsVersion) ||
				(aaa.GeneralSettingVersion > 0 && settingsUpdateCheck))
			{
				StartGeneralSettingsRefresh(true);
			}
		}

		// A supplied status text replaces the signature, so GetVersion compares against it
		// afterwards.
		if (!string.IsNullOrWhiteSpace(statusText))
			StatusSignature = statusText;
	}

	/// <summary>
	/// Get Addon License.
	/// </summary>
	/// <returns></returns>
	protected AddonAgentLicense GetLicense()
	{
		try
		{
			return GetRequestManagerFactory()().GetAddonLicense(GetAddonType().Id);
		}
		catch (Exception e)
		{
			LogException( e );
		}

		return null;
	}

	/// <summary>
	/// Get Active Events.
	/// </summary>
	/// <returns></returns>
	protected List<AddonActiveEvent> GetActiveEvents()
	{
		return RuntimeSettings.GetAddonActiveEvents( GetAddonType().Id );
	}

	/// <summary>
	/// Get addon agent status.
	/// </summary>
	/// <returns></returns>
	protected AddonStatus GetStatus()
	{
		return (AddonStatus) Status;
	}

	/// <summary>
	/// Addon active and not uninstalled.
	/// </summary>
	/// <returns></returns>
	protected bool IsRunning()
	{
		return GetStatus().HasFlag( AddonStatus.Active ) && !GetStatus().HasFlag( AddonStatus.Uninstalled );
	}

	/// <summary>
	/// Addon running, installed and not installing.
	/// </summary>
	/// <returns></returns>
	protected bool RequiresLicenseCheck()
	{
		return IsRunning() && GetStatus().HasFlag( AddonStatus.Installed ) && !GetStatus().HasFlag( AddonStatus.Installing );
	}

	/// <summary>
	/// License update.
	/// </summary>
	protected void StartLicenseRefresh()
	{
		try
		{
			Task.Factory.StartNew( LicenceUpdateOnTask );
		}
		catch (Exception e)
		{
			LogException( e );
		}
	}

	/// <summary>
	/// Addon settings update.
	/// </summary>
	/// <param name="background"></param>
	protected void StartSettingsRefresh(bool background)
	{
		try
		{
			Action call = _AddonSettingsUpdate;
			if (background)
				Task.Factory.StartNew( call );
			else
				call();
		}
		catch (Exception e)
		{
			LogException( e );
		}
	}

	/// <summary>
	/// Addon general settings update.
	/// </summary>
	/// <param name="background"></param>
	protected void StartGeneralSettingsRefresh(bool background)
	{
		try
		{
			Action call = () =>
			{
				// Interlocked flag: a second concurrent call returns immediately, and the finally
				// block always resets the flag.
				if (Interlocked.Exchange(ref generalSettingsUpdate,1) == 1)
				{
					//Already Running
					return;
				}

				try
				{
					AddonAgentSettingsDetails details = GetGeneralSettings(false);
					if (null == details)
						throw new Exception("Addon settings null for type: " + GetAddonType() + '.');

					// The base implementation returns false, so the version is persisted only when
					// a subclass accepts the details.
					if (ShouldApplyGeneralSettings(details))
					{
						var ps = GetPersistedStatus() ?? new PersistedAddonStatus();
						ps.GeneralSettingsVersion = details.Version;
						SetPersistedStatus( ps );
					}
					return;
				}
				catch (Exception e)
				{
					LogException( e );
					return;
				}
				finally
				{
					Interlocked.Exchange(ref generalSettingsUpdate,0);
				}
			};
			if (background)
				Task.Factory.StartNew( call );
			else
				call();
		}
		catch (Exception e)
		{
			LogException( e );
		}
	}

	/// <summary>
	/// Get addon agent persisted stats.
	/// </summary>
	/// <returns></returns>
	protected PersistedAddonStatus GetPersistedStatus()
	{
		// Never returns null, because a missing record yields a fresh default object.
		return RuntimeSettings.GetPersistedAddonStatus( GetAddonType().Id ) ?? new PersistedAddonStatus();
	}

	/// <summary>
	/// Set addon agent persisted stats.
	/// </summary>
	/// <param name="licenseHash">License Hash.</param>
	/// <param name="settingsId">Settings latest Id for this addon.</param>
	/// <param name="settingsVersion">Settings version.</param>
	protected void UpdatePersistedIdentity(string licenseHash, long? settingsId, int? settingsVersion)
	{
		PersistedAddonStatus persistedAddonStatus = GetPersistedStatus() ?? new PersistedAddonStatus();

		// Every call assigns a brand-new installation id, even when the other arguments are all
		// null.
		persistedAddonStatus.InstallationId = GetNewInstallationId();

		if (!string.IsNullOrWhiteSpace(licenseHash))
			persistedAddonStatus.LicenseHash = licenseHash;
		if (settingsId.HasValue)
			persistedAddonStatus.SettingsId = settingsId.Value;
		if (settingsVersion.HasValue)
			persistedAddonStatus.SettingsVersion = settingsVersion.Value;

		SetPersistedStatus(persistedAddonStatus);
	}

	/// <summary>
	/// Set addon agent persisted settings.
	/// </summary>
	/// <param name="aaad"></param>
	protected void SavePersistedSettingsSafe(PersistedAddonSettings aaad)
	{
		try
		{
			RuntimeSettings.SetPersistedAddonSettings( GetAddonType().Id, aaad );
		}
		catch (Exception e)
		{
			LogException( e );
		}
	}

	/// <summary>
	/// Write data to file.
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	protected bool SaveLicenseData(byte[] data)
	{
		// Empty license data is refused here. SaveSettingsData passes empty data through, and
		// WriteDataFile then deletes the file.
		if (null == data || data.Length < 1)
			return false;
		return WriteDataFile(GetSettingsFileName(), data);
	}

	/// <summary>
	/// Write data to file.
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	protected bool SaveSettingsData(byte[] data)
	{
		return WriteDataFile(GetGeneralSettingsFileName(), data);
	}

	/// <summary>
	/// Write data to file.
	/// </summary>
	/// <param name="fileName"></param>
	/// <param name="data"></param>
	/// <returns></returns>
	protected bool WriteDataFile(string fileName, byte[] data)
	{
		if (string.IsNullOrWhiteSpace( fileName ))
			return false;
		try
		{
			// Null or empty data means the file is removed, and that counts as success.
			if (null == data || data.Length < 1)
				IOOperations.Delete( fileName );
			else
				File.WriteAllBytes( fileName, data );
			return true;
		}
		catch (Exception e)
		{
			LogException( e );
		}
		return false;
	}

	/// <summary>
	/// Load Google protobuf from file.
	/// </summary>
	/// <param name="fileName"></param>
	/// <typeparam name="T"></typeparam>
	/// <returns></returns>
	protected T LoadProtoFile<T>(string fileName) where T : class, IMessage<T>, new()
	{
		if (string.IsNullOrWhiteSpace( fileName ))
			return default;

		if (!IOOperations.FileExists( fileName ))
			return default;

		//Read the Binary File
		byte[] binary = File.ReadAllBytes( fileName );

		// An empty file is treated as absent and gives null instead of a parse attempt.
		if (binary.Length < 1)
			return default;

		//Parse
		MessageParser<T> parser = new MessageParser<T>(() => new T());
		// Parse errors are not caught here and propagate to the caller.
		return parser.ParseFrom(binary);
	}

	/// <summary>
	/// Check if the general settings should be stored.
	/// </summary>
	/// <param name="details"></param>
	/// <returns></returns>
	protected virtual bool ShouldApplyGeneralSettings(AddonAgentSettingsDetails details)
	{
		return false;
	}

	/// <summary>
	/// Check license hash.
	/// </summary>
	/// <param name="licenseHash"></param>
	/// <returns></returns>
	protected virtual bool IsLicenseHashValid(string licenseHash)
	{
		return false;
	}

	/// <summary>
	/// Check if the license should be stored.
	/// </summary>
	/// <param name="license"></param>
	/// <returns></returns>
	protected virtual bool ShouldStoreLicense(AddonAgentLicense license)
	{
		return true;
	}

	/// <summary>
	/// Addon over quota.
	/// </summary>
	protected virtual void OnOverQuota()
	{
	}

	/// <summary>
	/// Repair Addon.
	/// </summary>
	protected virtual void OnRepair()
	{
	}

	/// <summary>
	/// Event command.
	/// </summary>
	/// <param name="eventId">Event id related to command.</param>
	/// <param name="status">Event command.</param>
	protected virtual void OnEventCommand(int eventId, string status)
	{
	}

	/// <summary>
	/// Settings event file write.
	/// </summary>
	/// <param name="events"></param>
	protected void SaveEvents(List<AddonEvent> events)
	{
		if (null == events)
			return;
		// FileMode.Create truncates any existing file. Flush(true) forces the bytes to disk before
		// the stream closes.
		using (FileStream fs = new FileStream(EventsFilePath + GetAddonType().Id, FileMode.Create, FileAccess.Write))
		using ( XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8) )
		{
			XmlSerializer serial = new XmlSerializer(typeof(List<AddonEvent>), new[] {typeof(AddonEvent)});
			serial.Serialize(writer, events);
			fs.Flush(true);
		}
	}

	/// <summary>
	/// Settings event file read.
	/// </summary>
	/// <returns></returns>
	protected List<AddonEvent> LoadEvents()
	{
		try
		{
			string fileName = EventsFilePath + GetAddonType().Id;
			if (!IOOperations.FileExists( fileName ))
				return null;

			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			using ( XmlTextReader reader = new XmlTextReader(fs) { DtdProcessing = DtdProcessing.Prohibit } )
			{
				XmlSerializer serial = new XmlSerializer(typeof(List<AddonEvent>), new[] {typeof(AddonEvent)});
				return (List<AddonEvent>) serial.Deserialize(reader);
			}
		}
		catch (Exception e)
		{
			// Any read or parse failure yields null. The file is not deleted here despite the
			// wording of the log message.
			TraceLog.Trace(@"SvcAgentAddons", string.Format(@"Could not open event settings file {0}. {1} Removing file.", GetAddonType(), e), false);
			return null;
		}
	}

	/// <summary>
	/// Delete file.
	/// </summary>
	protected void DeleteEventsFile()
	{
		File.Delete(EventsFilePath + GetAddonType().Id);
	}

	/// <summary>
	/// Events file path prefix.
	/// </summary>
	private static string EventsFilePath
	{
		get { return StringResolver.GetString(-3804292); }
	}

	/// <summary>
	/// Register addon status client.
	/// </summary>
	private void RegisterAddonStatusClient()
	{
		// Only one registration runs at a time, and the finally block releases the flag.
		if (Interlocked.Exchange(ref statusRegistration,1) != 0)
			return;

		try
		{
			AddonAgentStatusDetails aaa = new AddonAgentStatusDetails();
			GetStatusDetailsObject( aaa );
			PopulateStatusDetails(aaa);

			AddonAgentStatus aaaDetails = GetRequestManagerFactory()().SetAddonStatusDetails(aaa);

			try
			{
				// A bad reply is logged on its own so that active events and OnStatusReported
				// still run.
				StatusDetailsReceived(aaaDetails);
			}
			catch (Exception e)
			{
				LogException(e);
			}

			// Active events are updated from the details that were sent, not from the server
			// reply.
			UpdateActiveEvents(aaa);
			OnStatusReported(aaa);
		}
		catch (Exception e)
		{
			LogException(e);
		}
		finally
		{
			Interlocked.Exchange(ref statusRegistration,0);
		}
	}

	/// <summary>
	/// Active event sent to client after diff has been created.
	/// </summary>
	/// <returns></returns>
	protected virtual void UpdateActiveEvents(AddonAgentStatusDetails aaa)
	{
		List<AddonActiveEvent> activeEvents = GetActiveEvents();

		if (!IgnoreDeletedEvents && (null != aaa.DeletedEvents))
		{
			// Remove deleted events from Active Events file
			foreach (string id in aaa.DeletedEvents)
			{
				if (string.IsNullOrWhiteSpace( id ))
					continue;
				AddonActiveEvent activeEventToRemove = activeEvents.FirstOrDefault(
					e => id.Equals(e.Identifier, StringComparison.InvariantCultureIgnoreCase));
				if (null != activeEventToRemove)
					activeEvents.Remove(activeEventToRemove);
			}
		}

		if (SupportsActiveEvents())
		{
			foreach (AddonEvent addedUpdatedEvent in aaa.AddedUpdatedEvents)
			{
				// An event is added only when no entry with the same identifier, compared
				// case-insensitively, already has the same status. A status change therefore adds
				// a second entry.
				if (null != addedUpdatedEvent && !string.IsNullOrWhiteSpace(addedUpdatedEvent.Identifier) &&
				    !activeEvents.Any(e => addedUpdatedEvent.Identifier.Equals(e.Identifier, StringComparison.InvariantCultureIgnoreCase) && e.Status == addedUpdatedEvent.Status))
					activeEvents.Add(new AddonActiveEvent(addedUpdatedEvent.Identifier, addedUpdatedEvent.Status));
			}
		}
		else
		{
			// Addons without active-event support always persist an empty list.
			activeEvents.Clear();
		}


		//Save Active Events
		RuntimeSettings.SetAddonActiveEvents( GetAddonType().Id, activeEvents );
	}

	/// <summary>
	/// Get status object string.
	/// </summary>
	/// <returns></returns>
	private string GetStatusObjectString()
	{
		PersistedAddonStatus persistedLocal = GetPersistedStatus() ?? new PersistedAddonStatus();
		// This is a plain concatenation with no separators, and it is used only for change
		// detection. The same string is produced whenever every field is unchanged.
		return IsActive.ToString() + Status + ModuleVersion + persistedLocal.SettingsId + persistedLocal.SettingsVersion + persistedLocal.LicenseHash + persistedLocal.InstallationId + persistedLocal.GeneralSettingsVersion;
	}

	/// <summary>
	/// Retry addon status register.
	/// </summary>
	/// <returns></returns>
	protected virtual bool ShouldRetryStatus()
	{
		if (!lastStatusDetailsUpdate.HasValue)
			return true;

		if ((DateTime.UtcNow - lastStatusDetailsUpdate.Value).TotalSeconds > (double)RETRY_INTERVAL_SECONDS )
		{
			// Once the full interval has passed, the growth counter starts over.
			statusDetailsReceivedTimer = 1;
			return true;
		}

		int waitTimer = RETRY_INTERVAL_STARTING_SECONDS + statusDetailsReceivedTimer;
		if (waitTimer > RETRY_INTERVAL_SECONDS)
			waitTimer = RETRY_INTERVAL_SECONDS;
		else
			statusDetailsReceivedTimer *=2;

		// Although waitTimer is computed, the result still compares against the full
		// RETRY_INTERVAL_SECONDS, so a retry is due only once more than 30 seconds have passed
		// since the last report. Each call made within the window doubles
		// statusDetailsReceivedTimer (1, 2, 4, 8, 16) until 14 plus the timer exceeds 30, at which
		// point it stops growing.
		return (DateTime.UtcNow - lastStatusDetailsUpdate.Value).TotalSeconds > (double)RETRY_INTERVAL_SECONDS;
	}

	/// <summary>
	/// Set addon agent status persisted stats.
	/// </summary>
	/// <param name="persistedAddonStatus"></param>
	private void SetPersistedStatus(PersistedAddonStatus persistedAddonStatus)
	{
		RuntimeSettings.SetPersistedAddonStatus( GetAddonType().Id, persistedAddonStatus );
	}

	/// <summary>
	/// Get addon settings file path.
	/// </summary>
	/// <returns></returns>
	private string GetSettingsFileName()
	{
		return addonNameProvider.GetAddonDisplayName(GetAddonType());
	}

	/// <summary>
	/// Get addon general settings file path.
	/// </summary>
	/// <returns></returns>
	private string GetGeneralSettingsFileName()
	{
		return addonNameProvider.GetPackageFilePath(GetAddonType());
	}

	/// <summary>
	/// Get new Installation Id.
	/// </summary>
	/// <returns></returns>
	private static string GetNewInstallationId()
	{
		return RuntimeSettings.ComputerIdentifier + @":" + Guid.NewGuid();
	}

	/// <summary>
	/// Trace log message.
	/// </summary>
	/// <param name="e"></param>
	protected static void LogMessage(string e)
	{
		if (null != e)
		{
			TraceLog.Trace(@"SvcAgentAddons", e, false);
		}
	}

	/// <summary>
	/// Trace log exception.
	/// </summary>
	/// <param name="e"></param>
	protected static void LogException(Exception e)
	{
		if (null != e)
		{
			LogMessage( e.ToString() );
		}
	}

	/// <summary>
	/// Clear persisted information.
	/// </summary>
	private void ClearPersistedInformation()
	{
		string settingsFile = GetSettingsFileName();
		string generalSettingsFile = GetGeneralSettingsFileName();

		if (IOOperations.FileExists( settingsFile ))
			IOOperations.Delete( settingsFile );
		if (IOOperations.FileExists( generalSettingsFile ))
			IOOperations.Delete( generalSettingsFile );
	}

	/// <summary>
	/// Long running license update.
	/// </summary>
	private void LicenceUpdateOnTask()
	{
		// This plain flag check does not stop two tasks started together from both running.
		if (licenseUpdate)
			return; // Already checking
		licenseUpdate = true;
		try
		{
			AddonAgentLicense license = GetLicense();
			if (null == license)
			{
				throw new Exception("License object NULL for type: " + GetAddonType() + '.');
			}


			if (ShouldStoreLicense(license))
			{
				PersistedAddonStatus persistedAddonStatus = GetPersistedStatus() ?? new PersistedAddonStatus();
				persistedAddonStatus.LicenseHash = license.Hash;
				SetPersistedStatus(persistedAddonStatus);
			}

			return;
		}
		catch (Exception ex)
		{
			LogException( ex );
			return;
		}
		finally
		{
			// The check time is recorded even on failure, so the hourly limit also applies after
			// errors.
			licenseUpdate        = false;
			lastLicenceUpdateCheck = DateTime.Now;
		}
	} /* LicenceUpdateOnTask() */

	/// <summary>
	/// Long running settings update.
	/// </summary>
	private void _AddonSettingsUpdate()
	{
		if (settingsUpdate)
			return; // Already checking
		settingsUpdate        = true;
		try
		{
			AddonAgentSettingsDetails details = GetSettings2(false);
			if (null == details)
				throw new Exception( "Addon settings null for type: " + GetAddonType() + '.' );

			// The settings id and version are persisted only when the subclass applies the
			// details. A rejected update is retried on the next mismatch.
			if (ApplySettings(details))
			{
				PersistedAddonStatus persistedAddonStatus = GetPersistedStatus() ?? new PersistedAddonStatus();
				persistedAddonStatus.SettingsId      = details.Id;
				persistedAddonStatus.SettingsVersion = details.Version;
				SetPersistedStatus(persistedAddonStatus);
			}

			return;
		}
		catch (Exception e)
		{
			LogException(e);
			return;
		}
		finally
		{
			settingsUpdate = false;
		}
	}
}
