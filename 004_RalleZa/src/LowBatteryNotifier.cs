/*
 * Sends a low-battery notification once per notification profile while the machine runs on battery
 * below a threshold. Run wraps the check and logs any exception instead of letting it escape.
 * notifiedProfileIds remembers which profiles have already been notified. It is cleared while the
 * battery charges or once the charge rises above the threshold, so a later drop notifies those
 * profiles again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Common;
using RalleZa.Common.Types;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;

internal sealed class LowBatteryNotifier : IInitializer
{
  private readonly INotificationFilter notifications;
  /// <summary>
  /// This is the only state, and it lives for the notifier's lifetime across Run calls.
  /// </summary>
  private HashSet<int> notifiedProfileIds = new HashSet<int>();

  public LowBatteryNotifier(INotificationFilter notifications)
  {
    this.notifications = notifications;
  }

  public void Run()
  {
    try
    {
      this.CheckBattery();
    }
    catch (Exception ex)
    {
      MonitorService.LogException(ex);
    }
  }

  private void CheckBattery()
  {
    PowerStatus powerStatus = SystemInformation.PowerStatus;
    // On machines with no battery the check returns at once and leaves the set untouched.
    if ((powerStatus.BatteryChargeStatus & BatteryChargeStatus.NoSystemBattery) == BatteryChargeStatus.NoSystemBattery)
      return;
    if ((powerStatus.BatteryChargeStatus & BatteryChargeStatus.Charging) == BatteryChargeStatus.Charging)
    {
      this.notifiedProfileIds.Clear();
    }
    else
    {
      // The threshold comes from the active power setting. If reading it fails, DoSafe reports
      // failure and 10 is used instead.
      ExecutionResult<uint> executionResult = ExecutionUtils.DoSafe<uint>(new Func<uint>(PowerSettingsNative.ReadActivePowerValue));
      uint num1 = (uint) (executionResult.IsSuccess ? (int) executionResult.Data : 10);
      // The fraction becomes a whole percent by truncation. With a threshold of 10, a charge of
      // 0.08 gives 8, which is at or below 10, so notifications go out. A charge of 0.11 gives 11,
      // which is above 10, so the set is cleared.
      int num2 = (int) (powerStatus.BatteryLifePercent * 100f);
      if ((long) num2 > (long) num1)
      {
        this.notifiedProfileIds.Clear();
      }
      else
      {
        // Where is lazy, so the filter is checked as the loop advances. A later configuration with
        // a ProfileId already added earlier in the same loop is therefore skipped.
        IEnumerable<NotificationConfiguration> configurationList = Enumerable.Where<NotificationConfiguration>((IEnumerable<NotificationConfiguration>) RuntimeSettings.GetPrioritySendNotificationOnLowBattery(), (Func<NotificationConfiguration, bool>) (i => !this.notifiedProfileIds.Contains(i.Metadata.ProfileId)));
        foreach (NotificationConfiguration foo in configurationList)
        {
          Notification message = NotificationsHelpers.CreateNotification(NotificationType.LOW_BATTERY, foo);
          NotificationMessage messageDetails = new NotificationMessage((NotificationTemplate) 5, new string[2]
          {
            RuntimeSettings.ComputerName,
            RuntimeSettings.GroupName
          });
          message.AddTitle(messageDetails);
          message.AddMessage(messageDetails);
          this.notifications.ShouldNotify(message, false);
          // The profile is recorded only after its notification was handed to the filter, which
          // keeps it from being notified again until the set is cleared.
          this.notifiedProfileIds.Add(foo.Metadata.ProfileId);
        }
      }
    }
  }
}
