/*
 * Handles several service requests and background checks and sends their results through
 * requestManager setters or through ShouldNotify. It forwards a ransomware-clear command and
 * schedules one randomized, delayed reconnect. It tunes the heartbeat timer interval, reports SNMP
 * agents and turns SNMP variable updates into threshold notifications. It reports Windows Server
 * Backup state and jobs, starts backups and turns new backup events into notifications. It also
 * lists security products and raises firewall-disabled notifications. The SNMP monitor, backup
 * controller and security-center controller are created lazily in fields and reused until the
 * matching Stop method clears them; lastBackupCheck carries the window between backup checks.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Timers;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.MicrosoftSQL;
using RalleZa.Service.Configuration.Management.SecurityCenter;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Service.Configuration.Profiles;

using RalleZa.SNMP;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.RansomwareProtection;
using RalleZa.WSB;
using RalleZa.WSB.Types;
using Newtonsoft.Json;
using SNMPMonitor = RalleZa.SNMP.Monitor;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
	/// <summary>
	/// Does nothing unless the addon manager is loaded; otherwise it encodes the
	/// ransomware-protection addon id and the CLEAR command id, in that order, as one argument
	/// string for the addon's update handler.
	/// </summary>
	private void RequestRansomwareClear()
	{
		if (AddonManager.IsLoaded())
		{
			AddonManager.HandleUpdateCommand(CommandSettings.EncodeArguments(new object[]
			{
				AddonType.RANSOMWARE_PROTECTION.Id,
				RansomwareProtectionCommandType.CLEAR.Id
			}));
		}
	}
	
	/// <summary>
	/// Only one delayed reconnect may be outstanding; isActionPending is cleared by the background
	/// task after it reconnects, by the catch blocks when scheduling fails, or at once when nothing
	/// is scheduled.
	/// </summary>
	private void ScheduleRandomDelayedAction(Request request)
	{
		if (!this.isActionPending)
		{
			this.isActionPending = true;
			try
			{
				// Returning here clears isActionPending first, so later requests are still
				// accepted.
				if (string.IsNullOrWhiteSpace(request.Arguments))
				{
					this.isActionPending = false;
					return;
				}
				// Arguments are expected as identifier@min@max; for example "PC1@5@15" splits into
				// ["PC1","5","15"]. StringSplitOptions.None keeps empty parts, so "PC1@@15" still
				// has three entries with a blank second one.
				string[] array = request.Arguments.Split(new string[]
				{
					"@"	
				}, StringSplitOptions.None);
				// A request addressed to another computer identifier is dropped; the pending flag
				// is cleared, as it is for the empty case above.
				if (array.Length != 0 && !array[0].Equals(RuntimeSettings.ComputerIdentifier))
				{
					this.isActionPending = false;
					return;
				}
				// With fewer than three parts nothing is scheduled, and the pending flag is
				// cleared.
				if (array.Length > 2)
				{
					// A blank part keeps -1 and so cancels scheduling below, while a non-blank
					// part that int.TryParse rejects is set to 0 by TryParse.
					int num = -1;
					int num2 = -1;
					if (!string.IsNullOrWhiteSpace(array[1]))
					{
						try
						{
							int.TryParse(array[1], out num);
						}
						catch
						{
						}
					}
					if (!string.IsNullOrWhiteSpace(array[2]))
					{
						try
						{
							int.TryParse(array[2], out num2);
						}
						catch
						{
						}
					}
					if (num > -1 && num2 > -1)
					{
						// Raising the upper bound to the lower one keeps Random.Next from getting
						// an inverted range; "PC1@10@3" is treated as 10 to 10 minutes.
						if (num2 < num)
						{
							num2 = num;
						}
						TimeSpan timeSpan = TimeSpan.Zero;
						// A minimum of 0 means no wait at all, whatever the maximum is; otherwise
						// the delay is drawn in milliseconds. For 5 and 15 that is 300000 up to,
						// but not including, 900000, because Random.Next excludes its upper bound.
						if (num > 0)
						{
							timeSpan = TimeSpan.FromMilliseconds((double)new Random().Next((int)TimeSpan.FromMinutes((double)num).TotalMilliseconds, (int)TimeSpan.FromMinutes((double)num2).TotalMilliseconds));
						}
						// The log shows whole minutes cut down, so a delay of 90 seconds is logged
						// as 1 and a zero delay as 0.
						LogMessage(string.Format("Waiting for {0} minutes before updating.", (int)timeSpan.TotalMinutes));
						try
						{
							// The wait runs on a task so the caller returns at once;
							// isActionPending stays true until ConnectToServer has returned, which
							// blocks further requests for the whole delay.
							Task.Factory.StartNew(delegate()
							{
								Thread.Sleep((int)timeSpan.TotalMilliseconds);
								this.ConnectToServer();
								this.isActionPending = false;
							});
						}
						catch (Exception exception)
						{
							this.isActionPending = false;
							LogException(exception);
						}
					}
					else
					{
						this.isActionPending = false;
					}
				}
				else
				{
					this.isActionPending = false;
				}
			}
			catch (Exception exception2)
			{
				this.isActionPending = false;
				LogException(exception2);
			}
		}
		else
		{
			LogMessage("Update already waiting, ignoring request.");
		}
	}
	
	/// <summary>
	/// The updater carries the service, the parameters and the server info, and ApplyRebranding
	/// runs on a task; only a failure to start the task is logged here, not one inside
	/// ApplyRebranding.
	/// </summary>
	private void StartRebrandingTask(RebrandingSettingsParameters request, ServerInfo serverInfo)
	{
		MonitorService.RebrandingSettingsUpdater updater = new MonitorService.RebrandingSettingsUpdater();
		updater.Service = this;
		updater.Parameters = request;
		updater.ServerInfo = serverInfo;
		try
		{
			Task.Factory.StartNew(new Action(updater.ApplyRebranding));
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	/// <summary>
	/// Works in whole seconds taken from the timer's millisecond interval. It first clamps the
	/// interval into the range from intervalSeconds to maxPollSeconds. When flag is false it then
	/// either lengthens the interval by one second or drops it back to the base value, depending on
	/// emptyRequestCount. When flag is true, only the clamping applies.
	/// </summary>
	private void AdjustPollInterval(bool flag)
	{
		// num keeps the value read before the clamps below, so the backoff checks use the old
		// interval even when a clamp just changed it.
		int num = (int)this.heartbeatTimer.Interval / 1000;
		if (num > this.maxPollSeconds)
		{
			// Turning the timer off and on around each Interval change restarts its countdown from
			// the new interval.
			this.heartbeatTimer.Enabled = false;
			this.heartbeatTimer.Interval = (double)(this.maxPollSeconds * 1000);
			this.heartbeatTimer.Enabled = true;
			LogMessage("Update interval adjusted to " + this.maxPollSeconds.ToString());
		}
		if (num < this.intervalSeconds)
		{
			this.heartbeatTimer.Enabled = false;
			this.heartbeatTimer.Interval = (double)(this.intervalSeconds * 1000);
			this.heartbeatTimer.Enabled = true;
			LogMessage("Update interval adjusted to " + this.intervalSeconds.ToString());
		}
		if (!flag)
		{
			// Backoff example: with a 30-second interval, a 300-second maximum and
			// emptyRequestCount above the threshold, the interval becomes 31 seconds and the
			// counter restarts at 0. Once the interval reaches maxPollSeconds, no more steps are
			// taken.
			if (this.emptyRequestCount > MonitorService.pollBackoffThreshold)
			{
				if (num >= this.maxPollSeconds)
				{
					return;
				}
				num++;
				this.heartbeatTimer.Enabled = false;
				this.heartbeatTimer.Interval = (double)(num * 1000);
				this.heartbeatTimer.Enabled = true;
				this.emptyRequestCount = 0;
				return;
			}
			else if (this.emptyRequestCount == 0 && num > this.intervalSeconds)
			{
				this.heartbeatTimer.Enabled = false;
				this.heartbeatTimer.Interval = (double)(this.intervalSeconds * 1000);
				this.heartbeatTimer.Enabled = true;
				return;
			}
		}
	}
	
	/// <summary>
	/// The seconds value is compared with longIntervalMinutes as given. Below that limit, the first
	/// call jumps to maxPollSeconds and later calls add 5 seconds. For example, with a maximum of
	/// 60, an interval of 30 becomes 60 and then 65. At or above the limit, nothing changes.
	/// </summary>
	private void IncreasePollInterval()
	{
		int num = (int)this.heartbeatTimer.Interval / 1000;
		if (num < this.longIntervalMinutes)
		{
			if (num < this.maxPollSeconds)
			{
				num = this.maxPollSeconds;
			}
			else
			{
				num += 5;
			}
			this.heartbeatTimer.Enabled = false;
			this.heartbeatTimer.Interval = (double)(num * 1000);
			this.heartbeatTimer.Enabled = true;
			LogMessage("Increased update interval to " + num.ToString());
		}
	}
	
	private void ReportSnmpAgents(Request request)
	{
		try
		{
			// GetSnmpMonitor creates the monitor on first use, so a report can be the call that
			// starts SNMP monitoring.
			SNMPAgents displayAgents = this.GetSnmpMonitor().GetDisplayAgents();
			this.requestManager.SetSNMPAgents(displayAgents);
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	private void ReportSnmpAgentVariables(Request request)
	{
		try
		{
			string computerIdentifier = RuntimeSettings.ComputerIdentifier;
			// The request arguments are used unchanged as the agent identifier, while the result
			// is stored under this computer's identifier.
			SNMPAgentVariables snmpagentVariables = new SNMPAgentVariables
			{
				AgentIdentifier = request.Arguments,
				Variables = this.GetSnmpMonitor().GetDisplayAgentVariables(request.Arguments)
			};
			this.requestManager.SetSNMPAgentVariables(computerIdentifier, snmpagentVariables);
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	private void ReportSnmpNotificationVariables(Request request)
	{
		try
		{
			SNMPAgentVariables snmpnotificationVariables = new SNMPAgentVariables();
			// Only a decoded pair of agent identifier and comma-separated variable list is
			// handled; for example "a,b" becomes ["a","b"]. Any other count of parts does nothing
			// and logs nothing.
			string[] array = CommandSettings.DecodeArguments(request.Arguments);
			if (array.Length == 2)
			{
				List<string> source = array[1].Split(new char[]
				{
					','
				}).ToList<string>();
				string text = array[0];
				snmpnotificationVariables.AgentIdentifier = text;
				RemoteDeviceBase device = this.EnsureNetworkOrchestrator().GetDevice(text);
				// An online state of null counts as offline because GetValueOrDefault yields
				// false.
				if (device.IsOnline.GetValueOrDefault())
				{
					INetworkDevice networkDevice = device as INetworkDevice;
					if (networkDevice != null)
					{
						snmpnotificationVariables.Variables = networkDevice.GetSMNPVariablesValues(source);
						this.requestManager.SetSNMPNotificationVariables(text, snmpnotificationVariables);
					}
					else
					{
						LogMessage("Agent " + text + " is not a network device supporting SNMP");
					}
				}
				else
				{
					LogMessage("Agent " + text + " is not online");
				}
			}
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	/// <summary>
	/// Runs for each variable update raised by the SNMP monitor; both SNMP monitoring and SNMP
	/// notifications must be enabled. Every configured notification whose agent and variable
	/// identifiers both match is evaluated, so two matching entries can each send one.
	/// </summary>
	private void OnSnmpAgentVariableUpdated(SNMPMonitor.AgentVariableValue variableValue)
	{
		if (RuntimeSettings.MonitorSNMP && RuntimeSettings.SendSNMPNotifications)
		{
			List<SNMPNotification> snmpnotifications = RuntimeSettings.SNMPNotifications;
			if (snmpnotifications != null)
			{
				foreach (SNMPNotification item in snmpnotifications)
				{
					if (item.AgentIdentifier == variableValue.AgentIdentifier && item.VariableIdentifier == variableValue.VariableIdentifier)
					{
						SNMPConfigAgent snmpconfigAgent;
						SNMPConfigAgentVariable snmpconfigAgentVariable;
						// Both the agent and the variable must be found in the configured agents,
						// or that notification is skipped.
						MonitorService.FindSnmpConfig(item, out snmpconfigAgent, out snmpconfigAgentVariable);
						if (snmpconfigAgent != null && snmpconfigAgentVariable != null)
						{
							this.SendSnmpNotification(item, snmpconfigAgent, snmpconfigAgentVariable, variableValue.Value);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Builds one notification for the comparator of the configured entry and returns what
	/// ShouldNotify returns. It returns false when the condition is not met, when a number fails to
	/// parse, when the comparator is unknown or when building the notification throws.
	/// </summary>
	private bool SendSnmpNotification(SNMPNotification notification, SNMPConfigAgent agent, SNMPConfigAgentVariable variable, string value)
	{
		if (notification == null || agent == null || variable == null)
		{
			return false;
		}
		if (value == null)
		{
			// A missing value becomes a placeholder text, so the string comparisons below cannot
			// fail on null; that text never parses as a number, so greater and less checks return
			// false for it.
			value = "[Not Available]";
		}
		try
		{
			// The key joins the SNMP type name with the configured entry's own hash key, so
			// repeated alerts from one entry share a key.
			string hashKey = NotificationType.SNMP.ToString() + "_Notification_" + notification.GetHashKey();
			Notification notification2 = new Notification(NotificationType.SNMP, hashKey, null);
			if (notification.Comparator.Id == SNMPVariableValueComparator.EQUAL.Id && value.Equals(notification.Value))
			{
				NotificationMessage notificationMessage = new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_EQUAL, new string[]
				{
					variable.Name,
					agent.Name,
					value
				});
				notification2.AddTitle(notificationMessage);
				notification2.AddMessage(notificationMessage);
			}
			else if (notification.Comparator.Id == SNMPVariableValueComparator.NOT_EQUAL.Id && !value.Equals(notification.Value))
			{
				NotificationMessage notificationMessage2 = new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_NOT_EQUAL, new string[]
				{
					variable.Name,
					agent.Name
				});
				notification2.AddTitle(notificationMessage2);
				notification2.AddMessage(notificationMessage2);
				notification2.AddMessage(new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_CURRENT, new string[]
				{
					value,
					notification.Value
				}));
			}
			else if (notification.Comparator.Id == SNMPVariableValueComparator.GREATER_THAN.Id && !value.Equals(notification.Value))
			{
				int num = 0;
				if (!int.TryParse(value, out num))
				{
					return false;
				}
				int num2 = 0;
				if (!int.TryParse(notification.Value, out num2))
				{
					return false;
				}
				if (num <= num2)
				{
					return false;
				}
				NotificationMessage notificationMessage3 = new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_GREATER, new string[]
				{
					variable.Name,
					agent.Name,
					num2.ToString()
				});
				notification2.AddTitle(notificationMessage3);
				notification2.AddMessage(notificationMessage3);
				notification2.AddMessage(new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_PREVIOUS, new string[]
				{
					num.ToString()
				}));
			}
			else
			{
				// Any comparator other than the four handled here, or a LESS_THAN whose value
				// equals the threshold text, yields false without notifying.
				if (notification.Comparator.Id != SNMPVariableValueComparator.LESS_THAN.Id || value.Equals(notification.Value))
				{
					return false;
				}
				int num3 = 0;
				if (!int.TryParse(value, out num3))
				{
					return false;
				}
				int num4 = 0;
				if (!int.TryParse(notification.Value, out num4))
				{
					return false;
				}
				if (num3 >= num4)
				{
					return false;
				}
				NotificationMessage notificationMessage4 = new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_LESS, new string[]
				{
					variable.Name,
					agent.Name,
					num4.ToString()
				});
				notification2.AddTitle(notificationMessage4);
				notification2.AddMessage(notificationMessage4);
				notification2.AddMessage(new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_PREVIOUS, new string[]
				{
					num3.ToString()
				}));
			}
			// Every notification built above ends with the time template, which takes no
			// arguments, and carries the priority set on the configured entry.
			notification2.AddMessage(new NotificationMessage(NotificationTemplate.SNMP_AGENT_VARIABLE_VALUE_TIME, new string[0]));
			notification2.Priority = notification.Priority;
			return this.ShouldNotify(notification2, false);
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
		return false;
	}
	
	private void StopSnmpMonitor()
	{
		if (this.snmpMonitor != null)
		{
			// The handler is detached before ShutDown, and the field is cleared so that the next
			// GetSnmpMonitor call builds and subscribes a fresh monitor.
			this.snmpMonitor.OnAgentVariableUpdated -= this.OnSnmpAgentVariableUpdated;
			this.snmpMonitor.ShutDown();
			this.snmpMonitor = null;
		}
	}
	
	private SNMPMonitor GetSnmpMonitor()
	{
		if (this.snmpMonitor == null)
		{
			this.snmpMonitor = new SNMPMonitor();
			// The update handler is attached only when the monitor is created, so it is attached
			// once per monitor instance.
			this.snmpMonitor.OnAgentVariableUpdated += this.OnSnmpAgentVariableUpdated;
		}
		return this.snmpMonitor;
	}
	
	/// <summary>
	/// The first agent whose identifier matches wins, and the search ends at that agent whether or
	/// not its variable is found. A match on the agent alone leaves snmpAgent set and snmpAgentVar
	/// null, which the caller treats as not found.
	/// </summary>
	private static void FindSnmpConfig(SNMPNotification variableNotification, out SNMPConfigAgent snmpAgent, out SNMPConfigAgentVariable snmpAgentVar)
	{
		snmpAgent = null;
		snmpAgentVar = null;
		List<SNMPConfigAgent> snmpagents = RuntimeSettings.SNMPAgents;
		if (snmpagents != null)
		{
			foreach (SNMPConfigAgent snmpconfigAgent in snmpagents)
			{
				if (snmpconfigAgent.Identifier == variableNotification.AgentIdentifier)
				{
					snmpAgent = snmpconfigAgent;
					using (List<SNMPConfigAgentVariable>.Enumerator enumerator2 = snmpconfigAgent.Variables.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							SNMPConfigAgentVariable item = enumerator2.Current;
							if (item.Identifier == variableNotification.VariableIdentifier)
							{
								snmpAgentVar = item;
								break;
							}
						}
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Creates the SNMP monitor if needed, so calling this also sets up the update handler.
	/// </summary>
	private void UpdateSnmpState()
	{
		this.GetSnmpMonitor().UpdateState();
	}
	
	private void ReportWindowsBackupOverview(Request request)
	{
		try
		{
			WinBackupOverview winBackupOverview = new WinBackupOverview();
			WSBOverview overview = this.GetWsbController().GetOverview();
			winBackupOverview.IsEnabled = overview.WSBEnabled;
			winBackupOverview.IsError = overview.IsError;
			winBackupOverview.ErrorMessage = overview.ErrorMessage;
			winBackupOverview.NextBackupTime = overview.NextBackupTime;
			// A time whose Kind is not Local is rebuilt with the same clock fields marked Local,
			// with no time-zone shift, and the fraction of a second is dropped. For example,
			// 14:30:05.750 UTC becomes 14:30:05 local.
			if (winBackupOverview.NextBackupTime != null)
			{
				if (winBackupOverview.NextBackupTime.Value.Kind != DateTimeKind.Local)
				{
					winBackupOverview.NextBackupTime = new DateTime?(new DateTime(winBackupOverview.NextBackupTime.Value.Year, winBackupOverview.NextBackupTime.Value.Month, winBackupOverview.NextBackupTime.Value.Day, winBackupOverview.NextBackupTime.Value.Hour, winBackupOverview.NextBackupTime.Value.Minute, winBackupOverview.NextBackupTime.Value.Second, DateTimeKind.Local));
				}
			}
			winBackupOverview.NumberOfBackupVersions = overview.NumberOfBackupVersions;
			winBackupOverview.LastSuccessfulBackupTime = overview.LastSuccessfulBackupTime;
			if (winBackupOverview.LastSuccessfulBackupTime != null)
			{
				if (winBackupOverview.LastSuccessfulBackupTime.Value.Kind != DateTimeKind.Local)
				{
					winBackupOverview.LastSuccessfulBackupTime = new DateTime?(new DateTime(winBackupOverview.LastSuccessfulBackupTime.Value.Year, winBackupOverview.LastSuccessfulBackupTime.Value.Month, winBackupOverview.LastSuccessfulBackupTime.Value.Day, winBackupOverview.LastSuccessfulBackupTime.Value.Hour, winBackupOverview.LastSuccessfulBackupTime.Value.Minute, winBackupOverview.LastSuccessfulBackupTime.Value.Second, DateTimeKind.Local));
				}
			}
			winBackupOverview.LastBackupTime = overview.LastBackupTime;
			if (winBackupOverview.LastBackupTime != null)
			{
				if (winBackupOverview.LastBackupTime.Value.Kind != DateTimeKind.Local)
				{
					winBackupOverview.LastBackupTime = new DateTime?(new DateTime(winBackupOverview.LastBackupTime.Value.Year, winBackupOverview.LastBackupTime.Value.Month, winBackupOverview.LastBackupTime.Value.Day, winBackupOverview.LastBackupTime.Value.Hour, winBackupOverview.LastBackupTime.Value.Minute, winBackupOverview.LastBackupTime.Value.Second, DateTimeKind.Local));
				}
			}
			// Only InProgress and Idle get fixed strings; any other status uses the controller's
			// literal text, or "Unknown" when that text is blank.
			winBackupOverview.BackupInProgress = (overview.CurrentOperationStatus == WSBOperationStatus.InProgress);
			if (overview.CurrentOperationStatus == WSBOperationStatus.InProgress)
			{
				winBackupOverview.CurrentOperationStatusString = "InProgress";
			}
			else if (overview.CurrentOperationStatus == WSBOperationStatus.Idle)
			{
				winBackupOverview.CurrentOperationStatusString = "Idle";
			}
			else
			{
				winBackupOverview.CurrentOperationStatusString = (string.IsNullOrWhiteSpace(overview.CurrentOperationStatusLiteral) ? "Unknown" : overview.CurrentOperationStatusLiteral);
			}
			winBackupOverview.BackupJobCount = overview.BackupJobCount;
			this.requestManager.SetWindowsBackupOverview(winBackupOverview);
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	private void ReportWindowsBackupJobs(Request request)
	{
		try
		{
			WinBackupJobs winBackupJobs = new WinBackupJobs();
			winBackupJobs.Jobs = new List<WinBackupJob>();
			// At most 20 jobs are requested. When no list comes back, an empty job list with
			// default error fields is still sent.
			WSBJobList jobList = this.GetWsbController().GetJobList(20u);
			if (jobList != null)
			{
				winBackupJobs.IsError = jobList.IsError;
				winBackupJobs.ErrorMessage = jobList.ErrorMessage;
				foreach (WSBJob wsbjob in jobList.BackupJobs)
				{
					// Null entries are skipped, so the sent list can be shorter than the
					// controller's list.
					if (wsbjob != null)
					{
						WinBackupJob winBackupJob = new WinBackupJob();
						winBackupJob.CurrentOperation = wsbjob.CurrentOperation;
						winBackupJob.EndTime = wsbjob.EndTime;
						if (winBackupJob.EndTime != null)
						{
							if (winBackupJob.EndTime.Value.Kind != DateTimeKind.Local)
							{
								winBackupJob.EndTime = new DateTime?(new DateTime(winBackupJob.EndTime.Value.Year, winBackupJob.EndTime.Value.Month, winBackupJob.EndTime.Value.Day, winBackupJob.EndTime.Value.Hour, winBackupJob.EndTime.Value.Minute, winBackupJob.EndTime.Value.Second, DateTimeKind.Local));
							}
						}
						winBackupJob.ErrorDescription = wsbjob.ErrorDescription;
						winBackupJob.IsSuccessful = wsbjob.IsSuccessful;
						winBackupJob.JobState = wsbjob.JobState;
						winBackupJob.JobType = wsbjob.JobType;
						winBackupJob.StartTime = wsbjob.StartTime;
						if (winBackupJob.StartTime != null)
						{
							if (winBackupJob.StartTime.Value.Kind != DateTimeKind.Local)
							{
								winBackupJob.StartTime = new DateTime?(new DateTime(winBackupJob.StartTime.Value.Year, winBackupJob.StartTime.Value.Month, winBackupJob.StartTime.Value.Day, winBackupJob.StartTime.Value.Hour, winBackupJob.StartTime.Value.Minute, winBackupJob.StartTime.Value.Second, DateTimeKind.Local));
							}
						}
						winBackupJobs.Jobs.Add(winBackupJob);
					}
				}
			}
			this.requestManager.SetWindowsBackupJobs(winBackupJobs);
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	private void StartWindowsBackup(Request request)
	{
		try
		{
			// Starts the backup through the controller; any failure is only logged, and nothing is
			// reported back to the requester here.
			this.GetWsbController().StartBackup();
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	private void StopWsbController()
	{
		if (this.wsbController != null)
		{
			// Clearing the field lets GetWsbController create a new controller on the next call.
			this.wsbController.ShutDown();
			this.wsbController = null;
		}
	}
	
	private WSBController GetWsbController()
	{
		if (this.wsbController == null)
		{
			this.wsbController = new WSBController();
		}
		// Impersonation is set up on every call, not only on creation, so changed credentials take
		// effect on the next use.
		if (RuntimeSettings.PowerShellUserImpersonation)
		{
			this.wsbController.SetupImpersonation(RuntimeSettings.PowerShellUserImpersonationDomain, RuntimeSettings.PowerShellUserImpersonationUsername, RuntimeSettings.PowerShellUserImpersonationPassword);
		}
		return this.wsbController;
	}
	
	/// <summary>
	/// Runs only on a server operating system with backup monitoring on and failure or success
	/// notifications enabled; otherwise lastBackupCheck is cleared. The first run only records the
	/// time, so events before it are never reported. Later runs within 5 minutes return without
	/// moving the timestamp. Past that, events since the last check are queried and the timestamp
	/// moves to now.
	/// </summary>
	private void CheckBackupNotifications()
	{
		try
		{
			if (DataFactory.IsServerOperatingSystem() && RuntimeSettings.MonitorWindowsServerBackup)
			{
				if (RuntimeSettings.SendNotificationOnBackupFailure || RuntimeSettings.SendNotificationOnBackupSuccess)
				{
					if (this.lastBackupCheck != null)
					{
						TimeSpan timeSpan = DateTime.Now - this.lastBackupCheck.Value;
						if (timeSpan.TotalMinutes < 5.0)
						{
							return;
						}
						// The window starts at the previous check. An exception before the
						// timestamp update leaves it unchanged, so the next run asks for the same
						// window again.
						List<WSBNotification> notifications = this.GetWsbController().GetNotifications(this.lastBackupCheck.Value, RuntimeSettings.SendNotificationOnBackupFailure, RuntimeSettings.SendNotificationOnBackupSuccess);
						if (notifications != null && notifications.Count > 0)
						{
							if (RuntimeSettings.SendNotificationOnBackupFailure)
							{
								StringBuilder stringBuilder = new StringBuilder();
								bool flag = false;
								List<WSBNotification> list = (from e in notifications
								where e.NotificationType == WSBNotificationType.Error
								select e).ToList<WSBNotification>();
								foreach (WSBNotification wsbnotification in list)
								{
									flag = true;
									// Messages are joined with line breaks, and the test is
									// against the last item of the unfiltered list. A filtered
									// list whose last entry is not the overall last therefore ends
									// with a line break.
									if (wsbnotification != notifications.Last<WSBNotification>())
									{
										stringBuilder.AppendLine(wsbnotification.Message);
									}
									else
									{
										stringBuilder.Append(wsbnotification.Message);
									}
								}
								if (flag)
								{
									Notification notification = new Notification(NotificationType.WIN_SERVER_BACKUP_FAIL, string.Empty, null);
									// One failure picks the singular template with computer and
									// group names; more than one picks the multiple template with
									// the count first, for example "3". The success branch below
									// follows the same pattern.
									NotificationMessage notificationMessage = (list.Count == 1) ? new NotificationMessage(NotificationTemplate.GENERAL_WIN_SERVER_BACKUP_FAIL_SINGULAR, new string[]
									{
										RuntimeSettings.ComputerName,
										RuntimeSettings.GroupName
									}) : new NotificationMessage(NotificationTemplate.GENERAL_WIN_SERVER_BACKUP_FAIL_MULTIPLE, new string[]
									{
										list.Count<WSBNotification>().ToString(),
										RuntimeSettings.ComputerName,
										RuntimeSettings.GroupName
									});
									notification.AddTitle(notificationMessage);
									notification.AddMessage(notificationMessage);
									notification.AddMessage(new NotificationMessage(NotificationTemplate.GENERAL_MESSAGE, new string[]
									{
										stringBuilder.ToString()
									}));
									notification.AddMessage(new NotificationMessage(NotificationTemplate.GENERAL_WIN_SERVER_BACKUP_FAIL, new string[0]));
									// The empty hash key and the ignored result of ShouldNotify
									// apply to both the failure and the success notification.
									this.ShouldNotify(notification, false);
								}
							}
							if (RuntimeSettings.SendNotificationOnBackupSuccess)
							{
								StringBuilder stringBuilder2 = new StringBuilder();
								bool flag2 = false;
								// Success covers finished, finished with warnings, in progress and
								// started events, so a single check can report a backup that has
								// only begun.
								List<WSBNotification> list2 = (from e in notifications
								where e.NotificationType == WSBNotificationType.BackupFinalizedSuccessfully || e.NotificationType == WSBNotificationType.BackupFinalizedSuccessfullyWithWarnings || e.NotificationType == WSBNotificationType.BackupInProgress || e.NotificationType == WSBNotificationType.BackupStarted
								select e).ToList<WSBNotification>();
								foreach (WSBNotification wsbnotification2 in list2)
								{
									flag2 = true;
									if (wsbnotification2 != notifications.Last<WSBNotification>())
									{
										stringBuilder2.AppendLine(wsbnotification2.Message);
									}
									else
									{
										stringBuilder2.Append(wsbnotification2.Message);
									}
								}
								if (flag2)
								{
									Notification notification2 = new Notification(NotificationType.WIN_SERVER_BACKUP_SUCCEEDED, string.Empty, null);
									NotificationMessage notificationMessage2 = (list2.Count == 1) ? new NotificationMessage(NotificationTemplate.GENERAL_WIN_SERVER_BACKUP_SUCCESS_SINGULAR, new string[]
									{
										RuntimeSettings.ComputerName,
										RuntimeSettings.GroupName
									}) : new NotificationMessage(NotificationTemplate.GENERAL_WIN_SERVER_BACKUP_SUCCESS_MULTIPLE, new string[]
									{
										list2.Count<WSBNotification>().ToString(),
										RuntimeSettings.ComputerName,
										RuntimeSettings.GroupName
									});
									notification2.AddTitle(notificationMessage2);
									notification2.AddMessage(notificationMessage2);
									notification2.AddMessage(new NotificationMessage(NotificationTemplate.GENERAL_MESSAGE, new string[]
									{
										stringBuilder2.ToString()
									}));
									notification2.AddMessage(new NotificationMessage(NotificationTemplate.GENERAL_WIN_SERVER_BACKUP_SUCCESS, new string[0]));
									this.ShouldNotify(notification2, false);
								}
							}
						}
					}
					this.lastBackupCheck = new DateTime?(DateTime.Now);
					return;
				}
			}
			this.lastBackupCheck = null;
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	private void ReportSecurity(Request request)
	{
		try
		{
			// Each product becomes one item, with Type set from its runtime class. The antivirus
			// check comes first, then firewall, then User Account Control, and anything else is
			// "Unknown".
			Security security = new Security();
			security.Products = new List<SecurityItem>();
			List<SecurityProduct> securityProducts = SecurityCenterController.GetSecurityProducts();
			foreach (SecurityProduct securityProduct in securityProducts)
			{
				SecurityItem securityItem = new SecurityItem();
				securityItem.Name = securityProduct.Name;
				AntivirusProduct antivirusProduct = securityProduct as AntivirusProduct;
				if (antivirusProduct != null)
				{
					securityItem.Type = "Antivirus";
					securityItem.Status = string.Empty;
					if (antivirusProduct.Enabled != null)
					{
						securityItem.Status = (antivirusProduct.Enabled.Value ? "Enabled" : "Disabled");
						if (!antivirusProduct.Enabled.Value)
						{
							securityItem.IsWarning = true;
						}
					}
					// Status parts are joined with "; ", so an enabled but outdated antivirus
					// reads "Enabled; Outdated" and is marked as a warning.
					if (antivirusProduct.Updated != null)
					{
						if (securityItem.Status.Length > 0)
						{
							securityItem.Status += "; ";
						}
						securityItem.Status += (antivirusProduct.Updated.Value ? "Up to date" : "Outdated");
						if (!antivirusProduct.Updated.Value)
						{
							securityItem.IsWarning = true;
						}
					}
				}
				else
				{
					FirewallProduct firewallProduct = securityProduct as FirewallProduct;
					if (firewallProduct != null)
					{
						securityItem.Type = "Firewall";
						securityItem.Status = string.Empty;
						// Id, CanEditFirewall and IsFirewallEnabled are filled only when the
						// enabled state is known.
						if (firewallProduct.Enabled != null)
						{
							securityItem.Id = firewallProduct.Id;
							securityItem.CanEditFirewall = firewallProduct.CanEdit;
							securityItem.IsFirewallEnabled = firewallProduct.Enabled.Value;
							securityItem.Status = (firewallProduct.Enabled.Value ? "Enabled" : "Disabled");
							if (!firewallProduct.Enabled.Value)
							{
								securityItem.IsWarning = true;
							}
						}
					}
					else
					{
						UserAccessControlProduct userAccessControlProduct = securityProduct as UserAccessControlProduct;
						if (userAccessControlProduct != null)
						{
							securityItem.Type = "User Account Control";
							securityItem.Status = (userAccessControlProduct.Enabled ? "Enabled" : "Disabled");
							securityItem.IsWarning = !userAccessControlProduct.Enabled;
						}
						else
						{
							securityItem.Type = "Unknown";
						}
					}
				}
				// An antivirus or firewall whose state values are all unknown ends with an empty
				// status, which is shown as "Unknown".
				if (securityItem.Status.Length == 0)
				{
					securityItem.Status = "Unknown";
				}
				security.Products.Add(securityItem);
			}
			this.requestManager.SetSecurity(security);
		}
		catch (Exception exception)
		{
			LogException(exception);
		}
	}
	
	private SecurityCenterController GetSecurityCenterController()
	{
		if (this.securityCenter == null)
		{
			LogMessage("Starting Security Center module");
			try
			{
				// The static persister is assigned before the controller is built. If the
				// constructor throws, the field stays null, this call returns null and the next
				// call tries again.
				SecurityCenterController.Persister = new SecurityProductStatePersister();
				this.securityCenter = new SecurityCenterController();
				this.securityCenter.StatusChangeCheckInterval = 15000.0;
				// The notification delay is set in seconds; 5 minutes gives 300.
				this.securityCenter.NotificationDelayInSeconds = (uint)TimeSpan.FromMinutes(5.0).TotalSeconds;
				this.securityCenter.OnAntivirusDisabled += this.HandleAntivirusDisabled;
				this.securityCenter.OnAntivirusOutdated += this.HandleAntivirusOutdated;
				this.securityCenter.OnFirewallDisabled += this.HandleFirewallDisabled;
				LogMessage("Security Center module started");
			}
			catch (Exception exception)
			{
				LogException(exception);
			}
		}
		return this.securityCenter;
	}
	
	private void HandleFirewallDisabled(FirewallProduct product)
	{
		// One notification is built and sent per priority configuration returned, each from its
		// own configuration with the product, computer and group names. An empty list sends
		// nothing.
		using (List<NotificationConfiguration>.Enumerator enumerator = RuntimeSettings.GetPrioritySendNotificationOnFirewallDisabled().GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				NotificationConfiguration notificationConfiguration = enumerator.Current;
				Notification notification = NotificationsHelpers.CreateNotification(NotificationType.SECURITY_FIREWALL_DISABLED, notificationConfiguration);
				NotificationMessage notificationMessage = new NotificationMessage(NotificationTemplate.SECURITY_FIREWALL_DISABLED, new string[]
				{
					product.Name,
					RuntimeSettings.ComputerName,
					RuntimeSettings.GroupName
				});
				notification.AddTitle(notificationMessage);
				notification.AddMessage(notificationMessage);
				this.ShouldNotify(notification, false);
			}
		}
	}
}
